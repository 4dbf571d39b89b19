// Stand-in for LibTessDotNet's Vec3 (the tessellation library is not served by the package
// registry): a plain 3-component vector, the only member of the library the scripts use.
namespace LibTessDotNet
{
	public struct Vec3
	{
		public float X, Y, Z;
	}
}
