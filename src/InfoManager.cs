/*
 * Loads team records from a text asset into a static dictionary keyed by id, and turns a team
 * sprite back into its record's name. InitDict must run before any lookup. The lookup also needs
 * SelectTeam.share to be set, because it finds the key by matching the sprite against SelectTeam's
 * team names.
 */
using System.Collections.Generic;
using UnityEngine;

public class InfoManager : MonoBehaviour
{
    public class TeamInfo
    {
        public int id;

        public string name;

        public string flagName;
    }

    public static Dictionary<int, TeamInfo> dictInfo = new Dictionary<int, TeamInfo>();

    public TextAsset textList;

    private void Start()
    {
        InitDict();
    }

    public void InitDict()
    {
        // Blank lines, such as the one after a trailing newline, hold no team and are skipped.
        string[] lines = textList.text.Split('\n');
        foreach (string line in lines)
        {
            if (line.Trim().Length == 0)
            {
                continue;
            }
            string[] fields = line.Split(',');
            TeamInfo teamInfo = new TeamInfo();
            teamInfo.id = int.Parse(fields[0]);
            teamInfo.name = fields[1];
            teamInfo.flagName = fields[2];
            // Add throws on a repeated id, so a duplicate line, or a second InitDict call on this
            // static dictionary, fails.
            dictInfo.Add(teamInfo.id, teamInfo);
        }
    }

    public static string GetCityNameForSprite(Sprite _sprite)
    {
        TeamInfo value;
        // If no team name matches the sprite, the key stays 0 and team 0's name is returned.
        int key = 0;
        for (int i = 0; i < SelectTeam.share.teamName.Length; i++)
        {
            if (SelectTeam.share.teamName[i] + " (UnityEngine.Sprite)" == _sprite.ToString())
            {
                key = i;
                break;
            }
        }
        dictInfo.TryGetValue(key, out value);
        return value.name;
    }
}
