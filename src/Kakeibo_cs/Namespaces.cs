// Namespaces that files import without using anything from them.
namespace Kakeibo_cs.userdata
{
}

namespace Kakeibo_cs.Model
{
}
