/*
 * Keeps a fixed ring of 4096 preallocated 1024-byte slots, each paired with a fill count. A writer
 * fills HeadBuffer, records the length in HeadCounter and calls NextHead. A reader takes
 * TailBuffer and TailCounter and calls NextTail. Both advance calls return false instead of moving
 * when the ring is full or empty.
 */
using System.Collections.Generic;

namespace TALRANIA.SecureMultiSocket
{
    class ReceiverBuffer
    {
        const int MAX = 4096;//4,096
        /// <summary>
        /// Size of every slot in bytes; the matching bufferCount entry says how many of them hold
        /// data.
        /// </summary>
        public const int BUFFCAP = 1024; //1,024

        List<byte[]> buffer;
        int[] bufferCount;

        int tailPointer = 0;
        int headPointer = 0;

        public ReceiverBuffer()
        {
            buffer = new List<byte[]>(MAX);
            bufferCount = new int[MAX];

            // Slots are created once here, so later writes reuse them and the list never grows.
            for (int i = 0; i < MAX; i++)
            {
                buffer.Add(new byte[BUFFCAP]);
            }

            tailPointer = 0;
            headPointer = 0;
        }

        public bool HasData()
        {
            // Equal pointers mean empty; because NextHead stops one slot short of the tail, at
            // most 4095 slots hold data, and full never looks like empty.
            if (headPointer == tailPointer)
            {
                return false;
            }
            else return true;

        }

        public byte[] HeadBuffer
        {
            get
            {
                byte[] retVal = null;
                lock (buffer)
                {
                    retVal = buffer[this.headPointer];
                }
                return retVal;
            }
        }

        public int HeadCounter 
        {
            get { return 
                bufferCount[this.headPointer]; }
            set { 
                bufferCount[this.headPointer] = value; }
        }

        public bool NextHead()
        {
            int myHeadPointer = 0;
            int myTailPointer = 0;
            lock (buffer)
            {
                myHeadPointer = this.headPointer;
                myTailPointer = this.tailPointer;
            }

            // Example: head 4095 and tail 0 give (4095 + 1) % 4096 = 0, so the ring is full and
            // head stays put.
            if ((myHeadPointer + 1) % MAX
                == myTailPointer)
                return false;

            this.headPointer++;

            if (this.headPointer >= MAX)
            {
                this.headPointer = 0;
            }

            return true;
        }


        /******************************/
        public byte[] TailBuffer
        {
            get
            {
                byte[] retVal = null;
                lock (buffer)
                {
                    retVal = buffer[this.tailPointer];
                }
                return retVal;
            }
        }

        public int TailCounter { 
            get{ return 
                bufferCount[this.tailPointer]; } 
            set{ bufferCount[this.tailPointer] = value; }
        }

        public bool NextTail()
        {
            int myHeadPointer = 0;
            int myTailPointer = 0;
            lock (buffer)
            {
                myHeadPointer = this.headPointer;
                myTailPointer = this.tailPointer;
            }

            // Tail may not pass head, so an empty ring leaves tail unchanged.
            if (myHeadPointer == myTailPointer)
                return false;

            this.tailPointer++;

            if (this.tailPointer >= MAX)
            {
                this.tailPointer = 0;
            }

            return true;
        }
    }
}
