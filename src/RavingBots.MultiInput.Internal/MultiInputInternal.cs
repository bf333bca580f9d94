// Namespace imported by a first-commit file (SPlinkoMainInit); nothing in it is used.
namespace RavingBots.MultiInput.Internal
{
}
