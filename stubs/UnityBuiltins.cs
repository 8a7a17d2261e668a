// A plain stand-in for UnityScript's runtime (UnityScript.Lang, Unity's own): only parseFloat, which the
// scripts call with the screen's size.
namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value)
		{
			return value;
		}
	}
}
