// Stand-in for the outside IadMan library: the IC recorder (a device this machine lacks) as a folder on this machine.
namespace IadMan
{
}
