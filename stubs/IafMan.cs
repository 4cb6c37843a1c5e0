// Stand-in for the outside IafMan library: it watches a PC folder and tells the window of changes.
namespace IafMan
{
}
