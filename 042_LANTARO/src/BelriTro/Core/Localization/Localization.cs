// DynamicIconModelController imports this namespace; nothing of it is used there, and no file holds
// a type of it.
namespace BelriTro.Core.Localization
{
}
