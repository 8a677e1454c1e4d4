// Stand-in for UnityScript's runtime library, which no registry serves: only what CamScript calls.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
	}
}
