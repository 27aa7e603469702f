// Stand-in for UnityScript's runtime library (UnityScript.Lang): the dynamic Array and the
// parseFloat builtin, as far as the game's scripts use them.
namespace UnityScript.Lang
{
	public class Array
	{
		readonly object[] items;

		Array(object[] items) { this.items = items; }

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		public static implicit operator Array(System.Array builtin)
		{
			object[] items = new object[builtin.Length];
			builtin.CopyTo(items, 0);
			return new Array(items);
		}
	}

	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
	}
}
