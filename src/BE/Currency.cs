/*
 * Holds one integer amount, and ChangeDelta adds a signed amount to it.
 */
namespace BE
{
	public class Currency
	{
		public int value;

		public void ChangeDelta (int amount) { value += amount; }
	}
}
