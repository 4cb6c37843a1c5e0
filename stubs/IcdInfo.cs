// Stand-in for the outside IcdInfo library: the recorder information types the program names.
namespace IcdInfo
{
}
