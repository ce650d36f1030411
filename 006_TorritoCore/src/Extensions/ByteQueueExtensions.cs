using System;
using Torrito.Core.Extensions.Wrapper;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Reads and writes big-endian numbers on a byte queue. Every Dequeue variant throws
    /// InvalidOperationException when too few bytes remain, but only after removing the bytes it
    /// already read.
    /// </summary>
    public static class ByteQueueExtensions
    {
        /// <summary>
        /// Return the byte at the given index of the queue 
        /// without removing it from the queue.
        /// </summary>
        public static byte PeekOneByte(this Queue<byte> queue, int index = 0)
        {
            // ElementAt walks the queue from its head, so the cost grows with the index. An index
            // past the end throws.
            return queue.ElementAt(index);
        }

        /// <summary>
        /// Dequeue one byte from the queue and return it as a byte.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static byte DequeueOneByte(this Queue<byte> queue)
        {
            return queue.Dequeue();
        }

        /// <summary>
        /// Dequeue one byte from the queue and return it as a signed byte.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static sbyte DequeueOneSignedByte(this Queue<byte> queue)
        {
            // unchecked reinterprets bytes of 0x80 and above as negative, for example 0xFF gives
            // -1.
            return unchecked((sbyte)queue.Dequeue());
        }

        /// <summary>
        /// Peek at two bytes in the queue. The queue will NOT get modified.
        /// This method will interpret two bytes as one unsigned short value.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        public static ushort PeekTwoBytes(this Queue<byte> queue)
        {
            // The first byte in the queue is the high byte. For example 0x12, 0x34 gives 0x1234.
            return (ushort)((queue.ElementAt(0) << 8) | queue.ElementAt(1));
        }

        /// <summary>
        /// Dequeue two bytes from the queue and return it as an unsigned short.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static ushort DequeueTwoBytes(this Queue<byte> queue)
        {
            // C# evaluates operands left to right, so the first dequeued byte becomes the high
            // byte. Keep the reads in this order.
            return (ushort)((queue.Dequeue() << 8) | queue.Dequeue());
        }

        /// <summary>
        /// Dequeue two bytes from the queue and return it as a signed short.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static short DequeueTwoSignedBytes(this Queue<byte> queue)
        {
            // The int expression is truncated to short, so 0xFF, 0xFE gives -2.
            return (short)((queue.Dequeue() << 8) | queue.Dequeue());
        }

        /// <summary>
        /// Dequeue four bytes from the queue and return it as an unsigned int.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static uint DequeueFourBytes(this Queue<byte> queue)
        {
            // Every byte is widened to uint before shifting, so the top byte does not go through
            // signed int arithmetic.
            return ((uint)queue.Dequeue() << 24) | ((uint)queue.Dequeue() << 16) 
                    | ((uint)queue.Dequeue() << 8) | queue.Dequeue();
        }

        /// <summary>
        /// Dequeue four bytes from the queue and return it as a signed int.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static int DequeueFourSignedBytes(this Queue<byte> queue)
        {
            // Shifting in int puts the first byte's top bit into the sign bit, so 0xFF, 0xFF,
            // 0xFF, 0xFE gives -2.
            return    (queue.Dequeue() << 24)
                    | (queue.Dequeue() << 16)
                    | (queue.Dequeue() << 8)
                    |  queue.Dequeue();
        }

        /// <summary>
        /// Dequeue eight bytes from the queue and return it as an unsigned long.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static ulong DequeueEightBytes(this Queue<byte> queue)
        {
            // The bytes must be widened to ulong before shifting. Shifting an int by 56 would use
            // only the low five bits of the count.
            return ((ulong)queue.Dequeue() << 56) | ((ulong)queue.Dequeue() << 48) | ((ulong)queue.Dequeue() << 40) 
                        | ((ulong)queue.Dequeue() << 32) | ((ulong)queue.Dequeue() << 24) | ((ulong)queue.Dequeue() << 16)
                        | ((ulong)queue.Dequeue() << 8) | queue.Dequeue();
        }

        /// <summary>
        /// Dequeue eight bytes from the queue and return it as a signed long.
        /// No byte order change will be made. 
        /// Make sure that your input is in big-endian order before using this method.
        /// </summary>
        /// <param name="queue">The queue to dequeue from.</param>
        /// <returns></returns>
        public static long DequeueEightSignedBytes(this Queue<byte> queue)
        {
            // The cast to long comes before each shift for the same reason. The last byte is
            // promoted to long without sign extension because it is a byte.
            return   ((long)queue.Dequeue() << 56) | ((long)queue.Dequeue() << 48) | ((long)queue.Dequeue() << 40) 
                   | ((long)queue.Dequeue() << 32) | ((long)queue.Dequeue() << 24) | ((long)queue.Dequeue() << 16)
                   | ((long)queue.Dequeue() << 8) |  queue.Dequeue();
        }

        /// <summary>
        /// Unambiguously dequeue bytes specified by input type T.
        /// Supported types: bool, byte, sbyte, ushort, short, uint, int, ulong, long.
        /// </summary>
        /// <typeparam name="T">Expected return type of number.</typeparam>
        public static T DequeueBytes<T>(this Queue<byte> queue)
        {
            // A bool reads one byte and converts it through Convert.ChangeType, so any nonzero
            // byte becomes true. float and double are not read here, although EnqueueBytes writes
            // them.
            if (typeof(T) == typeof(byte) || typeof(T) == typeof(bool)) 
                return ConvertWrapper.ChangeType<T>(DequeueOneByte(queue));
            if (typeof(T) == typeof(sbyte)) 
                return ConvertWrapper.ChangeType<T>(DequeueOneSignedByte(queue));
            if (typeof(T) == typeof(ushort)) 
                return ConvertWrapper.ChangeType<T>(DequeueTwoBytes(queue));
            if (typeof(T) == typeof(short)) 
                return ConvertWrapper.ChangeType<T>(DequeueTwoSignedBytes(queue));
            if (typeof(T) == typeof(uint)) 
                return ConvertWrapper.ChangeType<T>(DequeueFourBytes(queue));
            if (typeof(T) == typeof(int)) 
                return ConvertWrapper.ChangeType<T>(DequeueFourSignedBytes(queue));
            if (typeof(T) == typeof(ulong)) 
                return ConvertWrapper.ChangeType<T>(DequeueEightBytes(queue));
            if (typeof(T) == typeof(long)) 
                return ConvertWrapper.ChangeType<T>(DequeueEightSignedBytes(queue));
            // Any unsupported T throws before a byte is removed.
            throw new NotSupportedException(string.Format("{0} does not support data type {1}.", "DequeueBytes", typeof(T)));
        }

        /// <summary>
        /// Enqueue one byte to the tail of the queue.
        /// Data will be serialized to a byte.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueOneByte(this Queue<byte> queue, bool data) { queue.Enqueue(data.GetBytes()[0]); }
        
        /// <summary>
        /// Enqueue one byte to the tail of the queue.
        /// Data will be serialized to a byte.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueOneByte(this Queue<byte> queue, byte data) { queue.Enqueue(data.GetBytes()[0]); }

        /// <summary>
        /// Enqueue one byte to the tail of the queue.
        /// Data will be serialized to a byte.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueOneByte(this Queue<byte> queue, sbyte data) { queue.Enqueue(data.GetBytes()[0]); }

        /// <summary>
        /// Enqueue two bytes to the tail of the queue.
        /// Data will be serialized to two bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueTwoBytes(this Queue<byte> queue, ushort data) 
        {
            // dataBytes is already big-endian, so enqueuing index 0 first matches DequeueTwoBytes.
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]); 
            queue.Enqueue(dataBytes[1]);
        }

        /// <summary>
        /// Enqueue two bytes to the tail of the queue.
        /// Data will be serialized to two bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueTwoBytes(this Queue<byte> queue, short data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]); 
            queue.Enqueue(dataBytes[1]);
        }

        /// <summary>
        /// Enqueue four bytes to the tail of the queue.
        /// Data will be serialized to four bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueFourBytes(this Queue<byte> queue, uint data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
        }

        /// <summary>
        /// Enqueue four bytes to the tail of the queue.
        /// Data will be serialized to four bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueFourBytes(this Queue<byte> queue, int data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
        }

        /// <summary>
        /// Enqueue four bytes to the tail of the queue.
        /// Data will be serialized to four bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueFourBytes(this Queue<byte> queue, float data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
        }

        /// <summary>
        /// Enqueue eight bytes to the tail of the queue.
        /// Data will be serialized to eight bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueEightBytes(this Queue<byte> queue, ulong data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
            queue.Enqueue(dataBytes[4]);  
            queue.Enqueue(dataBytes[5]);  
            queue.Enqueue(dataBytes[6]);  
            queue.Enqueue(dataBytes[7]);              
        }

        /// <summary>
        /// Enqueue eight bytes to the tail of the queue.
        /// Data will be serialized to eight bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueEightBytes(this Queue<byte> queue, long data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
            queue.Enqueue(dataBytes[4]);  
            queue.Enqueue(dataBytes[5]);  
            queue.Enqueue(dataBytes[6]);  
            queue.Enqueue(dataBytes[7]);              
        }

        /// <summary>
        /// Enqueue eight bytes to the tail of the queue.
        /// Data will be serialized to eight bytes.
        /// </summary>
        /// <param name="queue"></param>
        /// <param name="data"></param>
        public static void EnqueueEightBytes(this Queue<byte> queue, double data) 
        {
            var dataBytes = data.GetBytes();
            queue.Enqueue(dataBytes[0]);
            queue.Enqueue(dataBytes[1]);
            queue.Enqueue(dataBytes[2]);
            queue.Enqueue(dataBytes[3]);
            queue.Enqueue(dataBytes[4]);  
            queue.Enqueue(dataBytes[5]);  
            queue.Enqueue(dataBytes[6]);  
            queue.Enqueue(dataBytes[7]);        
        }

        /// <summary>
        /// Unambiguously enqueue bytes specified by input type T.
        /// Supported types: bool, byte, sbyte, ushort, short, uint, int, ulong, long.
        /// </summary>
        /// <typeparam name="T">The type of input data.</typeparam>
        public static void EnqueueBytes<T>(this Queue<byte> queue, T data)
        {
            // The explicit casts are redundant, but each branch must return so that a later type
            // check does not also run.
            if (typeof(T) == typeof(bool)) { queue.EnqueueOneByte((bool)ConvertWrapper.ChangeType<bool>(data)); return; }
            if (typeof(T) == typeof(byte)) { queue.EnqueueOneByte((byte)ConvertWrapper.ChangeType<byte>(data)); return; }
            if (typeof(T) == typeof(sbyte)) { queue.EnqueueOneByte((sbyte)ConvertWrapper.ChangeType<sbyte>(data)); return; }
            if (typeof(T) == typeof(ushort)) { queue.EnqueueTwoBytes((ushort)ConvertWrapper.ChangeType<ushort>(data)); return; }
            if (typeof(T) == typeof(short)) { queue.EnqueueTwoBytes((short)ConvertWrapper.ChangeType<short>(data)); return; }
            if (typeof(T) == typeof(uint)) { queue.EnqueueFourBytes((uint)ConvertWrapper.ChangeType<uint>(data)); return; }
            if (typeof(T) == typeof(int)) { queue.EnqueueFourBytes((int)ConvertWrapper.ChangeType<int>(data)); return; }
            if (typeof(T) == typeof(float)) { queue.EnqueueFourBytes((float)ConvertWrapper.ChangeType<float>(data)); return; }
            if (typeof(T) == typeof(ulong)) { queue.EnqueueEightBytes((ulong)ConvertWrapper.ChangeType<ulong>(data)); return; }
            if (typeof(T) == typeof(long)) { queue.EnqueueEightBytes((long)ConvertWrapper.ChangeType<long>(data)); return; }
            if (typeof(T) == typeof(double)) { queue.EnqueueEightBytes((double)ConvertWrapper.ChangeType<double>(data)); return; }
            // Only thrown after every supported type has been ruled out, and nothing has been
            // enqueued by then.
            throw new NotSupportedException(string.Format("{0} does not support data type {1}.", "EnqueueBytes", typeof(T)));
        }
    }
}
