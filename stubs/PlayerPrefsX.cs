// Stand-in for the PlayerPrefsX script: arrays kept in PlayerPrefs under their key, as JSON text.
using System.Linq;
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetIntArray(string key, int[] value) => PlayerPrefs.SetString(key, JsonSerializer.Serialize(value));

    public static int[] GetIntArray(string key) => JsonSerializer.Deserialize<int[]>(PlayerPrefs.GetString(key, "[]"));

    public static void SetStringArray(string key, string[] value) => PlayerPrefs.SetString(key, JsonSerializer.Serialize(value));

    /// <summary>
    /// A missing key gives defaultSize copies of defaultValue.
    /// </summary>
    public static string[] GetStringArray(string key, string defaultValue, int defaultSize) => PlayerPrefs.HasKey(key)
        ? JsonSerializer.Deserialize<string[]>(PlayerPrefs.GetString(key))
        : Enumerable.Repeat(defaultValue, defaultSize).ToArray();
}
