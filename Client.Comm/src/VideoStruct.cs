/*
 * Converts between managed structs and native memory or byte arrays using Marshal, for single
 * values and for contiguous arrays. The byte-array methods and List2Byte/byte2List step through
 * memory by the marshaled size from Marshal.SizeOf.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Client.Comm
{
    public class VideoStruct
    {
        /// <summary>
        /// On any failure it logs the message and returns default(T), so a reference type comes
        /// back null and a struct comes back zeroed.
        /// </summary>
        public static T PtrMarshalPtrToStruct<T>(IntPtr p)
        {
            T s = default(T);
            try
            {
                s = (T)Marshal.PtrToStructure(p, typeof(T));
            }
            catch(Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return s;
        }
        /// <summary>
        /// Reads count structs laid out back to back from p. If one read fails, the elements read
        /// so far are returned.
        /// </summary>
        public static List<T> MarshalPtrToStructArray<T>(IntPtr p, int count)
        {
            List<T> sList = new List<T>();
            try
            {
                for (int i = 0; i < count; i++)
                {
                    T s = (T)Marshal.PtrToStructure(p, typeof(T));
                    sList.Add(s);
                    p = new IntPtr(p.ToInt64() + Marshal.SizeOf(typeof(T)));
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog(ex.Message);
            }
            return sList;

        }
        public static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            // A scratch unmanaged buffer that is copied out and then freed. false is passed
            // because the new buffer holds no old struct to release.
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(structObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, size);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }
        /// <summary>
        /// Returns null when bytes is shorter than the struct. Extra trailing bytes are ignored.
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, 0, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        /// <summary>
        /// Needs at least one element, because the size is taken from ModelList[0] and applied to
        /// every element.
        /// </summary>
        public static byte[] List2Byte<T>(List<T> ModelList)
        {
            int size = Marshal.SizeOf(ModelList[0]);
            byte[] bytes = new byte[size * ModelList.Count];
            int i = 0;
            foreach (T model in ModelList)
            {
                Array.Copy(StructToBytes(model), 0, bytes, i, size);
                i = i + size;
            }
            return bytes;
        }
        public static List<T> byte2List<T>(byte[] Data) 
        {
            List<T> modelList = new List<T>();
            int size = Marshal.SizeOf(typeof(T));
            // Integer division drops a trailing partial record: 50 bytes of a 16-byte struct give
            // 3 items and leave 2 bytes unused.
            int count = Data.Length / size;
            int index = 0;
            for (int i = 0;i<count;i++)
            {
                index = i * size;
                byte[] bytes = new byte[size];
                Array.Copy(Data, index, bytes, 0, size);
                object model = VideoStruct.BytesToStuct(bytes, typeof(T));
                modelList.Add((T)model);
            }
            return modelList;
        }
    }
}
