// Namespaces that files import without using anything from them.
namespace Azuki
{
}

namespace CommonLib.Extensions
{
}

namespace CommonLib.WindowsFormControl
{
}
