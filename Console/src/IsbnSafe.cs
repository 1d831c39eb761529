public static class IsbnSafe {
    /// <summary>
    /// Map an ISBN digit to its integer equivalent
    /// </summary>
    public static int ParseDigit(this char c) {
        return c >= '1' && c <= '9' ? c - '0' : 0;
    }
    /// <summary>
    /// Return <b>true</b> if this is a valid ISBN-10.  Hyphens are ignored; exactly
    /// <see cref="CodeLen"/> digits (the last may be 'X') must remain.
    /// </summary>
    public static bool IsValid(string isbn) {
        if (string.IsNullOrEmpty(isbn)) return false;
        // Set up a place to copy all the relevant characters to
        char[] code = new char[isbn.Length];
        int k = 0;
        for (int i = 0; i < isbn.Length; i++) {
            char digit = isbn[i];
            // this is not a digit, so ignore
            if (digit == '-') continue;
            if ((digit >= '0' && digit <= '9') || (digit == 'X' && k == CodeLen - 1))
                code[k++] = digit;
            // just to be sure that it's a valid digit
            else return false;
        }
        if (k != CodeLen) return false;
        char lastChar = code[CodeLen - 1];
        int tot = 0, j;
        for (j = 0; j < CodeLen - 1; j++)
            tot += ParseDigit(code[j]) * (j + 1);
        int check = tot % 11;
        if (lastChar == 'X') return check == 10;
        else return check == ParseDigit(lastChar);
    }
    public static int CodeLen = 10;
}
