// Namespaces that files import without using anything from them.
namespace CommonLib.Extensions
{
}

namespace CommonLib.WindowsFormControl
{
}
