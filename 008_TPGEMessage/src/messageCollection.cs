/*
 * A fixed store of 250 T slots, read and written by index; indexes outside 0–249 throw.
 */
namespace TPGEMessage
{
	public class messageCollection<T>
    {
        public const int maxMSG = 250;
        public T this[int i]
        {
            get { return (m[i]); }
            set { m[i] = value; }
        }

        private T[] m = new T[maxMSG];
    }
}
