// Stand-in for the UMKBNeedStuff library, which can't be had here. SMConcept imports
// its namespace but calls nothing from it, so the namespace is declared empty.
namespace UMKBNeedStuff
{
}
