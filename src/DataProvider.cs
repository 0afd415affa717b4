/*
 * Builds the item catalogues as string-keyed dictionaries of BaseItem, one method per category:
 * body tattoos, leg tattoos, nail shapes, rings, two nail colour sets and patterns. Every method
 * allocates a fresh dictionary on each call and fills it with hard-coded entries. Callers
 * therefore own their copy, and changes to it never reach later calls. Every item uses
 * CurrencyType.Default and a price of zero. Within a method, entries differ only in their
 * identifiers and in the last boolean argument, which switches from false to true partway through
 * each list.
 */
using System.Collections.Generic;
using UnityEngine;

public static class DataProvider
{
    /// <summary>
    /// Returns 12 items keyed "1" to "12". The key is repeated as the first constructor argument,
    /// and the second is "Tattoo" plus that number.
    /// </summary>
    public static Dictionary<string, BaseItem> GetMassageTattooDictionary()
    {
        // Dictionary.Add throws on a repeated key, so each key added below must stay unique or
        // this method fails at runtime.
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Items 1 to 4 pass false as the last argument, and items 5 to 12 pass true.
        items.Add("1", new BaseItem("1", "Tattoo1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("2", new BaseItem("2", "Tattoo2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("3", new BaseItem("3", "Tattoo3", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("4", new BaseItem("4", "Tattoo4", BaseItem.CurrencyType.Default, 0f, false));
        // 0.0f here and 0f above are the same float value, so the change in spelling alters
        // nothing.
        items.Add("5", new BaseItem("5", "Tattoo5", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("6", new BaseItem("6", "Tattoo6", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("7", new BaseItem("7", "Tattoo7", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("8", new BaseItem("8", "Tattoo8", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("9", new BaseItem("9", "Tattoo9", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("10", new BaseItem("10", "Tattoo10", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("11", new BaseItem("11", "Tattoo11", BaseItem.CurrencyType.Default, 0.0f, true));
        // Last entry, so the tattoo keys run "1" to "12" with no gaps and "13" is not present.
        items.Add("12", new BaseItem("12", "Tattoo12", BaseItem.CurrencyType.Default, 0.0f, true));



        // The caller receives the only reference to this dictionary, because nothing in this class
        // stores it.
        return items;

    }
    /// <summary>
    /// Mirrors the massage tattoo list entry for entry, with the same 12 keys and the same
    /// false/true split at item 5, but with "LegTattoo" names.
    /// </summary>
    public static Dictionary<string, BaseItem> GetLegSpaTattooDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Keys match those of the massage dictionary, so the same key string selects the item at
        // the same position in either catalogue.
        items.Add("1", new BaseItem("1", "LegTattoo1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("2", new BaseItem("2", "LegTattoo2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("3", new BaseItem("3", "LegTattoo3", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("4", new BaseItem("4", "LegTattoo4", BaseItem.CurrencyType.Default, 0f, false));
        // From here to item 12 the last argument is true: eight entries, against four that pass
        // false.
        items.Add("5", new BaseItem("5", "LegTattoo5", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("6", new BaseItem("6", "LegTattoo6", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("7", new BaseItem("7", "LegTattoo7", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("8", new BaseItem("8", "LegTattoo8", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("9", new BaseItem("9", "LegTattoo9", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("10", new BaseItem("10", "LegTattoo10", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("11", new BaseItem("11", "LegTattoo11", BaseItem.CurrencyType.Default, 0.0f, true));
        // A 13th leg tattoo would need key "13" and would not appear in the massage catalogue
        // unless it were added there too.
        items.Add("12", new BaseItem("12", "LegTattoo12", BaseItem.CurrencyType.Default, 0.0f, true));



        return items;

    }

    /// <summary>
    /// Returns six nail shapes keyed by their full names, so lookups need "NailShape3" rather than
    /// "3", unlike the numeric-keyed methods.
    /// </summary>
    public static Dictionary<string, BaseItem> GetNailsDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // In every entry of this method, the key and both string constructor arguments are the
        // same string.
        items.Add("NailShape1", new BaseItem("NailShape1", "NailShape1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("NailShape2", new BaseItem("NailShape2", "NailShape2", BaseItem.CurrencyType.Default, 0f, false));
        // Shapes 3 to 6 carry true as the last argument, which leaves two false entries.
        items.Add("NailShape3", new BaseItem("NailShape3", "NailShape3", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("NailShape4", new BaseItem("NailShape4", "NailShape4", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("NailShape5", new BaseItem("NailShape5", "NailShape5", BaseItem.CurrencyType.Default, 0.0f, true));
        // The dictionary ends at NailShape6, and a lookup for any other shape name through the
        // indexer throws KeyNotFoundException.
        items.Add("NailShape6", new BaseItem("NailShape6", "NailShape6", BaseItem.CurrencyType.Default, 0.0f, true));



        return items;

    }


    /// <summary>
    /// Returns nine rings keyed by name, with the key again equal to both string arguments.
    /// </summary>
    public static Dictionary<string, BaseItem> GetRingsDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Rings 1 to 3 pass false, and the remaining six pass true.
        items.Add("Ring1", new BaseItem("Ring1", "Ring1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Ring2", new BaseItem("Ring2", "Ring2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Ring3", new BaseItem("Ring3", "Ring3", BaseItem.CurrencyType.Default, 0f, false));
        // First true entry. A ring added after Ring9 needs a new key such as "Ring10" to avoid the
        // duplicate-key exception from Add.
        items.Add("Ring4", new BaseItem("Ring4", "Ring4", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("Ring5", new BaseItem("Ring5", "Ring5", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("Ring6", new BaseItem("Ring6", "Ring6", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("Ring7", new BaseItem("Ring7", "Ring7", BaseItem.CurrencyType.Default, 0.0f, true));
        items.Add("Ring8", new BaseItem("Ring8", "Ring8", BaseItem.CurrencyType.Default, 0.0f, true));
        // Ring9 closes the list, so ring keys run Ring1 to Ring9 with no gaps.
        items.Add("Ring9", new BaseItem("Ring9", "Ring9", BaseItem.CurrencyType.Default, 0.0f, true));



        return items;

    }

    /// <summary>
    /// Returns 32 nail colours keyed by bare numbers "0" to "31", while their identifiers are
    /// "NailColor" plus the number. Callers must look up "5", not "NailColor5", and read the
    /// identifier from the item.
    /// </summary>
    public static Dictionary<string, BaseItem> GetNaiColorDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Numbering starts at zero here, unlike the tattoo lists, which start at one.
        items.Add("0", new BaseItem("NailColor0", "NailColor0", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("1", new BaseItem("NailColor1", "NailColor1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("2", new BaseItem("NailColor2", "NailColor2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("3", new BaseItem("NailColor3", "NailColor3", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("4", new BaseItem("NailColor4", "NailColor4", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("5", new BaseItem("NailColor5", "NailColor5", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("6", new BaseItem("NailColor6", "NailColor6", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("7", new BaseItem("NailColor7", "NailColor7", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("8", new BaseItem("NailColor8", "NailColor8", BaseItem.CurrencyType.Default, 0f, false));
        // Keys "0" to "8", nine entries, pass false. From "9" to "31", the remaining 23 pass true.
        items.Add("9", new BaseItem("NailColor9", "NailColor9", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("10", new BaseItem("NailColor10", "NailColor10", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("11", new BaseItem("NailColor11", "NailColor11", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("12", new BaseItem("NailColor12", "NailColor12", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("13", new BaseItem("NailColor13", "NailColor13", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("14", new BaseItem("NailColor14", "NailColor14", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("15", new BaseItem("NailColor15", "NailColor15", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("16", new BaseItem("NailColor16", "NailColor16", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("17", new BaseItem("NailColor17", "NailColor17", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("18", new BaseItem("NailColor18", "NailColor18", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("19", new BaseItem("NailColor19", "NailColor19", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("20", new BaseItem("NailColor20", "NailColor20", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("21", new BaseItem("NailColor21", "NailColor21", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("22", new BaseItem("NailColor22", "NailColor22", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("23", new BaseItem("NailColor23", "NailColor23", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("24", new BaseItem("NailColor24", "NailColor24", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("25", new BaseItem("NailColor25", "NailColor25", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("26", new BaseItem("NailColor26", "NailColor26", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("27", new BaseItem("NailColor27", "NailColor27", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("28", new BaseItem("NailColor28", "NailColor28", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("29", new BaseItem("NailColor29", "NailColor29", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("30", new BaseItem("NailColor30", "NailColor30", BaseItem.CurrencyType.Default, 0f, true));
        // Last colour; key "31" closes the numeric range 0 to 31, which holds 32 entries.
        items.Add("31", new BaseItem("NailColor31", "NailColor31", BaseItem.CurrencyType.Default, 0f, true));

        return items;

    }

    /// <summary>
    /// Same shape as GetNaiColorDictionary: 32 entries keyed "0" to "31", identifiers made of
    /// "color" plus the number, and the same split of 9 false and 23 true.
    /// </summary>
    public static Dictionary<string, BaseItem> GetNaiColorTwoDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Keys overlap those of GetNaiColorDictionary, so one numeric string indexes the same
        // position in both colour sets.
        items.Add("0", new BaseItem("color0", "color0", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("1", new BaseItem("color1", "color1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("2", new BaseItem("color2", "color2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("3", new BaseItem("color3", "color3", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("4", new BaseItem("color4", "color4", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("5", new BaseItem("color5", "color5", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("6", new BaseItem("color6", "color6", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("7", new BaseItem("color7", "color7", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("8", new BaseItem("color8", "color8", BaseItem.CurrencyType.Default, 0f, false));
        // From here on every entry passes true, at the same point where the other colour set
        // switches.
        items.Add("9", new BaseItem("color9", "color9", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("10", new BaseItem("color10", "color10", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("11", new BaseItem("color11", "color11", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("12", new BaseItem("color12", "color12", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("13", new BaseItem("color13", "color13", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("14", new BaseItem("color14", "color14", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("15", new BaseItem("color15", "color15", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("16", new BaseItem("color16", "color16", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("17", new BaseItem("color17", "color17", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("18", new BaseItem("color18", "color18", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("19", new BaseItem("color19", "color19", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("20", new BaseItem("color20", "color20", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("21", new BaseItem("color21", "color21", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("22", new BaseItem("color22", "color22", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("23", new BaseItem("color23", "color23", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("24", new BaseItem("color24", "color24", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("25", new BaseItem("color25", "color25", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("26", new BaseItem("color26", "color26", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("27", new BaseItem("color27", "color27", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("28", new BaseItem("color28", "color28", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("29", new BaseItem("color29", "color29", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("30", new BaseItem("color30", "color30", BaseItem.CurrencyType.Default, 0f, true));
        // Last entry; as in the other colour set, key "31" is the highest and "32" is absent.
        items.Add("31", new BaseItem("color31", "color31", BaseItem.CurrencyType.Default, 0f, true));

        return items;

    }


    /// <summary>
    /// Returns 24 entries keyed by their own "Pattren" names, with the key and both string
    /// arguments identical.
    /// </summary>
    public static Dictionary<string, BaseItem> GetPattrenDictionary()
    {
        Dictionary<string, BaseItem> items = new Dictionary<string, BaseItem>();
        // Pattren1 to Pattren6 pass false as the last argument.
        items.Add("Pattren1", new BaseItem("Pattren1", "Pattren1", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Pattren2", new BaseItem("Pattren2", "Pattren2", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Pattren3", new BaseItem("Pattren3", "Pattren3", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Pattren4", new BaseItem("Pattren4", "Pattren4", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Pattren5", new BaseItem("Pattren5", "Pattren5", BaseItem.CurrencyType.Default, 0f, false));
        items.Add("Pattren6", new BaseItem("Pattren6", "Pattren6", BaseItem.CurrencyType.Default, 0f, false));
        // Pattren7 through Pattren24, 18 entries, pass true.
        items.Add("Pattren7", new BaseItem("Pattren7", "Pattren7", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren8", new BaseItem("Pattren8", "Pattren8", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren9", new BaseItem("Pattren9", "Pattren9", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren10", new BaseItem("Pattren10", "Pattren10", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren11", new BaseItem("Pattren11", "Pattren11", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren12", new BaseItem("Pattren12", "Pattren12", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren13", new BaseItem("Pattren13", "Pattren13", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren14", new BaseItem("Pattren14", "Pattren14", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren15", new BaseItem("Pattren15", "Pattren15", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren16", new BaseItem("Pattren16", "Pattren16", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren17", new BaseItem("Pattren17", "Pattren17", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren18", new BaseItem("Pattren18", "Pattren18", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren19", new BaseItem("Pattren19", "Pattren19", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren20", new BaseItem("Pattren20", "Pattren20", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren21", new BaseItem("Pattren21", "Pattren21", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren22", new BaseItem("Pattren22", "Pattren22", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren23", new BaseItem("Pattren23", "Pattren23", BaseItem.CurrencyType.Default, 0f, true));
        items.Add("Pattren24", new BaseItem("Pattren24", "Pattren24", BaseItem.CurrencyType.Default, 0f, true));

        // Callers indexing with a key outside Pattren1 to Pattren24 get a KeyNotFoundException
        // from the dictionary indexer, and TryGetValue avoids it.
        return items;

    }

}
