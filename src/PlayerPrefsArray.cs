/*
 * Stores float, int and string arrays in PlayerPrefs by writing a name_count key holding the
 * length and one name_i key per element. Each Get reads the count first, then that many elements
 * in order.
 */
using UnityEngine;

public class PlayerPrefsArray{
        
        public static void SetFloat(string name, float[] array)
        {
            // For name "scores" and {1.5, 2}, this writes scores_count = 2, scores_0 = 1.5 and
            // scores_1 = 2.
            PlayerPrefs.SetInt(name + "_count", array.Length);
            for (int i = 0; i < array.Length; i++)
                PlayerPrefs.SetFloat(name + "_" + i, array[i]);
        }
        
        public static float[] GetFloat(string name)
        {
            int size = PlayerPrefs.GetInt(name + "_count");
            // A name never saved reads a count of 0 here, so it yields an empty array rather than
            // null.
            if (size == 0) return new float[0];
            float[] result = new float[size];
            for (int i = 0; i < size; i++)
                result[i] = PlayerPrefs.GetFloat(name + "_" + i);
            return result;
        }
        
        public static void SetInt(string name, int[] array)
        {
            PlayerPrefs.SetInt(name + "_count", array.Length);
            for (int i = 0; i < array.Length; i++)
                PlayerPrefs.SetInt(name + "_" + i, array[i]);
        }
        
        public static int[] GetInt(string name)
        {
            int size = PlayerPrefs.GetInt(name + "_count");
            if (size == 0) return new int[0];
            int[] result = new int[size];
            for (int i = 0; i < size; i++)
                result[i] = PlayerPrefs.GetInt(name + "_" + i);
            return result;
        }
        
        public static void SetString(string name, string[] array)
        {
            PlayerPrefs.SetInt(name + "_count", array.Length);
            for (int i = 0; i < array.Length; i++)
                PlayerPrefs.SetString(name + "_" + i, array[i]);
        }
        
        public static string[] GetString(string name)
        {
            int size = PlayerPrefs.GetInt(name + "_count");
            if (size == 0) return new string[0];
            string[] result = new string[size];
            for (int i = 0; i < size; i++)
                result[i] = PlayerPrefs.GetString(name + "_" + i);
            return result;
        }
    
}
