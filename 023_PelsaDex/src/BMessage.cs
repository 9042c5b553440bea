// One message of a block sent to the kernel in time order: when (in block ticks), and its frame (a tag, two ids, a message id and the bytes at index 4).
using System.Collections;

namespace PelsaDex
{
    public class BMessage
    {
        public int Time { get; set; }
        public int Number { get; set; }
        public ArrayList FrameArray { get; set; }

        public BMessage(int time, int number, ArrayList framearray)
        {
            Time = time;
            Number = number;
            FrameArray = framearray;
        }
    }
}
