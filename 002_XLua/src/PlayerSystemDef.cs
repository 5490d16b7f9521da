using System;
using System.Collections.Generic;

/// <summary>
/// One entry of the player systems (mount, wing, magic circle, shield, trace ...), kept in
/// DisplayGround.playerSystemDefDic by its id. NetLoaderMaster fills it from two tables with the
/// same key: SetJsonData takes the row of playersystem_lua_jsonDB (name, stars, grade, model, next
/// entry, costs and grade awards), SetPlayerSystemDef2 the attributes and features of
/// playersystem_attri_csv_jsonDB. The text columns are read the way the program reads its other
/// tables: '|' between entries, ';' between the numbers of an entry ("id;num|id;num").
/// </summary>
public class PlayerSystemDef
{
    public int id;

    public string name = "";

    public int star;

    /// <summary>
    /// The grade (stage) of the entry, the table's _uplevel.
    /// </summary>
    public int grade;

    /// <summary>
    /// The model shown for the entry.
    /// </summary>
    public int avata;

    /// <summary>
    /// Id of the following entry of the same system; 0 at the top.
    /// </summary>
    public int next_id;

    /// <summary>
    /// The item and count one step of training costs (_consume).
    /// </summary>
    public int consumeID;

    public int consumeNum;

    /// <summary>
    /// The two pill items the entry can take (_danuse).
    /// </summary>
    public int item1ID;

    public int item2ID;

    /// <summary>
    /// The first two rewards of reaching the grade (_award).
    /// </summary>
    public int gradeAwardItem1ID;

    public int gradeAwardItem1Num;

    public int gradeAwardItem2ID;

    public int gradeAwardItem2Num;

    /// <summary>
    /// The features value of the entry's attribute row (_features).
    /// </summary>
    public int features;

    /// <summary>
    /// Attribute id to value; never null.
    /// </summary>
    public Dictionary<int, int> attributecolumn = new Dictionary<int, int>();

    public PlayerSystemDef(int key)
    {
        this.id = key;
    }

    public void SetJsonData(playersystem_lua_jsonDB db)
    {
        if (db == null)
        {
            return;
        }
        this.name = db._name;
        this.star = db._star;
        this.grade = db._uplevel;
        this.avata = db._avata;
        this.next_id = db._next_id;

        int[] consume = ReadNumbers(db._consume);
        this.consumeID = consume.Length > 0 ? consume[0] : 0;
        this.consumeNum = consume.Length > 1 ? consume[1] : 0;

        int[] dan = ReadNumbers(db._danuse);
        this.item1ID = dan.Length > 0 ? dan[0] : 0;
        this.item2ID = dan.Length > 1 ? dan[1] : 0;

        List<int[]> awards = ReadEntries(db._award);
        this.gradeAwardItem1ID = awards.Count > 0 && awards[0].Length > 0 ? awards[0][0] : 0;
        this.gradeAwardItem1Num = awards.Count > 0 && awards[0].Length > 1 ? awards[0][1] : 0;
        this.gradeAwardItem2ID = awards.Count > 1 && awards[1].Length > 0 ? awards[1][0] : 0;
        this.gradeAwardItem2Num = awards.Count > 1 && awards[1].Length > 1 ? awards[1][1] : 0;
    }

    /// <summary>
    /// Replaces the attributes; an entry without a value is left out, a repeated id keeps its
    /// last value.
    /// </summary>
    public void SetPlayerSystemDef2(playersystem_attri_csv_jsonDB db)
    {
        this.attributecolumn.Clear();
        if (db == null)
        {
            return;
        }
        this.features = db._features;
        foreach (int[] entry in ReadEntries(db._attributecolumn))
        {
            if (entry.Length > 1)
            {
                this.attributecolumn[entry[0]] = entry[1];
            }
        }
    }

    /// <summary>
    /// The entries of a column, each as its numbers; a part that is not a number reads 0.
    /// </summary>
    private static List<int[]> ReadEntries(string text)
    {
        List<int[]> result = new List<int[]>();
        if (string.IsNullOrEmpty(text))
        {
            return result;
        }
        foreach (string entry in text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
        {
            result.Add(ReadNumbers(entry));
        }
        return result;
    }

    /// <summary>
    /// All numbers of a text in order, whichever of '|' and ';' separates them.
    /// </summary>
    private static int[] ReadNumbers(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return new int[0];
        }
        string[] parts = text.Split(new char[] { '|', ';' }, StringSplitOptions.RemoveEmptyEntries);
        int[] numbers = new int[parts.Length];
        for (int i = 0; i < parts.Length; i++)
        {
            int.TryParse(parts[i], out numbers[i]);
        }
        return numbers;
    }
}
