// Stand-in for I2 Localization (I2.Loc), which can't be had here: terms read from the game's localization data,
// I2Languages.csv beside the program (a key, then one column per language).
using System;
using System.IO;
using System.Linq;

namespace I2.Loc;

public static class LocalizationManager {
    public static string CurrentLanguage = "English";
}

public static class ScriptLocalization {
    public static string Get(string term) {
        string[][] rows = File.ReadLines(Path.Combine(AppContext.BaseDirectory, "I2Languages.csv")).Select(l => l.Split(',')).ToArray();
        return rows.FirstOrDefault(r => r[0] == term)?[Array.IndexOf(rows[0], LocalizationManager.CurrentLanguage)];
    }
}
