public static partial class IsbnExx {
    public static bool IsValid(string val) {
        if (string.IsNullOrEmpty(val)) return false;
        int length = 0;
        // Counts every non-hyphen character, so "0-306-40615-2" gives 10; spaces would still
        // count.
        for (var i = 0; i < val.Length; i++)
            if (val[i] != '-') ++length;
        // IsValidIsbn10 runs only when exactly ten non-hyphen characters remain.
        return length == 10 && IsValidIsbn10(val);
    }
}
