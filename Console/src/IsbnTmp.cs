/*
 * Validates an ISBN-10 or ISBN-13 string with the same rules as Isbn: strip hyphens, switch on the
 * remaining length, then recompute the weighted check digit. Null, empty and any length other than
 * 10 or 13 yield false. IsbnBenchmark times IsValid against IsbnEx.
 */
using System;
using System.Globalization;

/// <summary>
/// Прежняя проверка ISBN.
/// </summary>
internal static class IsbnTmp
{
    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn"/> корректным.
    /// </summary>
    /// <param name="isbn">ISBN.</param>
    public static bool IsValid(string isbn)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn))
        {
            // Replace runs every time, and input without hyphens passes through unchanged.
            isbn = isbn.Replace("-", "");

            switch (isbn.Length)
            {
                case 10:
                    result = IsValidIsbn10(isbn);
                    break;

                case 13:
                    result = IsValidIsbn13(isbn);
                    break;

                default:
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn10"/> корректным.
    /// </summary>
    /// <param name="isbn10">ISBN (10) книги.</param>
    private static bool IsValidIsbn10(string isbn10)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn10))
        {
            // The first nine characters must be plain digits (NumberStyles.None allows no sign or
            // whitespace), which keeps the int.Parse calls in the loop from throwing.
            if (isbn10.Length != 10 || !long.TryParse(isbn10.Substring(0, 9), NumberStyles.None, CultureInfo.InvariantCulture, out _))
            {
                return false;
            }

            var checkChar = isbn10[9];
            var weighted = 0;

            for (var pos = 0; pos < 9; pos++)
            {
                weighted += (pos + 1) * int.Parse(isbn10[pos].ToString());
            }

            // For the benchmark input 9992158107 the weighted sum is 161, and 161 % 11 = 7 equals
            // the check digit.
            var remainder = weighted % 11;

            // Only uppercase 'X' stands for 10.
            if (checkChar == 'X')
            {
                result = remainder == 10;
            }
            else if (int.TryParse(checkChar.ToString(), out weighted))
            {
                result = remainder == int.Parse(checkChar.ToString());
            }
        }

        return result;
    }

    /// <summary>
    /// Возвращает значение, определяющее, является ли <paramref name="isbn13"/> корректным.
    /// </summary>
    /// <param name="isbn13">ISBN (13) книги.</param>
    private static bool IsValidIsbn13(string isbn13)
    {
        var result = false;

        if (!string.IsNullOrEmpty(isbn13))
        {
            // All 13 characters, the check digit included, must be digits here.
            if (isbn13.Length != 13 || !long.TryParse(isbn13, NumberStyles.None, CultureInfo.InvariantCulture, out _))
            {
                return false;
            }

            var weighted = 0;

            for (var pos = 0; pos < 12; pos++)
            {
                weighted += (pos % 2 == 1 ? 3 : 1) * int.Parse(isbn13[pos].ToString());
            }

            // Modulo binds before subtraction, so this is 10 minus the remainder: for 978030640615
            // the sum 93 gives 10 - 3 = 7.
            var checkDigit = 10 - weighted % 10;

            if (checkDigit == 10)
            {
                checkDigit = 0;
            }

            result = checkDigit == int.Parse(isbn13[12].ToString());
        }

        return result;
    }
}
