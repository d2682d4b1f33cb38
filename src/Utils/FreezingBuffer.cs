/*
 * Keeps the most recent Size values with the newest at index 0: Append shifts each slot up one,
 * dropping the oldest, and Reset fills every slot with default(T).
 */
namespace DataAccessLayer.Utils
{
    public class FreezingBuffer<T>
    {
        T[] _Buffer;
        public int Size { get; private set; }

        public FreezingBuffer(int size)
        {
            Size = size;
            _Buffer = new T[size];

        }

        public void Append(T elem)
        {
            for (int i = Size - 2; i >= 0; i--)
            {
                _Buffer[i + 1] = _Buffer[i];
            }
            _Buffer[0] = elem;
        }

        public void Reset()
        {
            for (int i = 0; i < Size; i++)
            {
                _Buffer[i] = default(T);
            }
        }

    }

}
