/*
 * Two small static helpers: an approximate count of days between two dates, and a test whether a
 * string occurs in a string array.
 */
using System;

namespace guViewerEx
{
    public class Methods
    {
        /// <summary>
        /// Приблизительная разница между датами в днях
        /// </summary>
        /// <param name="date1">Неизменная</param>
        /// <param name="date2">Текущая</param>
        /// <returns>разница в днях (отрицательная, если вторая дата раньше)</returns>
        public static int DateCompare(DateTime date1, DateTime date2)
        {
            // Every month counts as 30 days and every year as 365, so the result is approximate;
            // the last day of a 31-day month m gives 30m+31, and the first day of month m+1 gives
            // 30(m+1)+1, the same number, so the difference is 0.
            int d1 = date1.Year * 365 + date1.Month * 30 + date1.Day;
            int d2 = date2.Year * 365 + date2.Month * 30 + date2.Day;
            return d2 - d1;
        }

        /// <summary>
        /// Содержится элемент в строковом массиве
        /// </summary>
        /// <param name="array">Массив</param>
        /// <param name="text">Элемент</param>
        /// <returns>Вернуть результат</returns>
        public static bool ArrayContain(string[] array, string text)
        {
            string item = null;

            // Text shorter than three characters never matches. Each array item is lowercased
            // before an exact comparison while text is used as given, so a match needs text
            // already in lower case.
            if (text.Length < 3)
            {
                return false;
            }

            for (int i = 0; i < array.Length; i++)
            {
                item = array[i].ToLower();

                if (item == text)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
