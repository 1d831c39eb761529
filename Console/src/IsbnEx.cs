/*
 * Validates an ISBN-10 or ISBN-13 by the same weighted check-digit rules as the string-based
 * checks, but strips hyphens from a char array in place through pointers. IsValid copies the
 * input, pins the copy and shifts non-hyphen characters left while counting them. The helper for
 * that count reads only the first 10 or 13 slots and parses digits with Utils.TryParse.
 */
using Utils;

/// <summary>
/// Серверная проверка ISBN.
/// </summary>
public static unsafe class IsbnEx
{
    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="value"/> корректным.
    /// </summary>
    /// <param name="value">ISBN.</param>
    public static bool IsValid(object value)
    {
        // Null counts as valid, while an empty string falls through to false.
        if (value == null)
        {
            return true;
        }

        // A non-string argument makes this cast throw InvalidCastException.
        var isbn = (string)value;

        if (!string.IsNullOrEmpty(isbn))
        {
            var length = 0L;
            var arrIsbn = isbn.ToCharArray();

            fixed (char* pIsbn = arrIsbn)
            {
                var pIsbnEnd = pIsbn + arrIsbn.Length;
                var pIsbnRead = pIsbn;
                var pIsbnWrite = pIsbn;

                // Both pointers walk the same pinned array and the write pointer never passes the
                // read pointer, so copying forward never overwrites unread characters. An embedded
                // '\0' ends the scan early.
                while (pIsbnRead < pIsbnEnd && *pIsbnRead != '\0')
                {
                    if (*pIsbnRead == '-')
                    {
                        pIsbnRead += 1;
                    }
                    else
                    {
                        *pIsbnWrite = *pIsbnRead;

                        pIsbnWrite += 1;
                        pIsbnRead += 1;
                        length += 1;
                    }
                }

                // The terminator is written only when hyphens were removed, and the characters
                // after it are stale: "99921-58-10-7" becomes "9992158107", '\0' and the old "-7".
                if (pIsbnWrite < pIsbnEnd)
                {
                    *pIsbnWrite = '\0';
                }
            }

            if (length == 10)
            {
                return IsValidIsbn10(arrIsbn);
            }
            else if (length == 13)
            {
                return IsValidIsbn13(arrIsbn);
            }
        }

        return false;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn"/> корректным.
    /// </summary>
    /// <param name="isbn">ISBN (10) книги.</param>
    private static bool IsValidIsbn10(char[] isbn)
    {
        var res = 0;

        for (var i = 0; i < 9; i++)
        {
            var c = isbn[i];

            // Only '0' to '9' parse, so any other character among the first nine rejects the
            // value.
            if (Utils.Utils.TryParse(c, out var isbnChar))
            {
                res += (i + 1) * isbnChar;
            }
            else
            {
                return false;
            }
        }

        var mod = res % 11;
        var last = isbn[9];

        if (last == 'X')
        {
            return mod == 10;
        }
        else if (Utils.Utils.TryParse(last, out var isbnLast))
        {
            return mod == isbnLast;
        }

        return false;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn"/> корректным.
    /// </summary>
    /// <param name="isbn">ISBN (13) книги.</param>
    private static bool IsValidIsbn13(char[] isbn)
    {
        var res = 0;

        for (var i = 0; i < 12; i++)
        {
            var c = isbn[i];

            if (Utils.Utils.TryParse(c, out var isbnChar))
            {
                res += (i % 2 == 1 ? 3 : 1) * isbnChar;
            }
            else
            {
                return false;
            }
        }

        var mod = res % 10;
        // A remainder of 0 would give 10, so it is mapped to a check digit of 0.
        var finalMod = 10 - mod;

        if (finalMod == 10)
        {
            finalMod = 0;
        }

        var last = isbn[12];
        return Utils.Utils.TryParse(last, out var isbnLast) && finalMod == isbnLast;
    }
}
