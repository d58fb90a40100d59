using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part for typed commands: clicks, simulated time, the player's moves and trigger contacts;
/// and what the screen shows.
/// </summary>
public static class Host
{
    public static GameObject Find(string name)
    {
        return FrameDriver.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    /// <summary>
    /// Runs one command; returns what went wrong, or null. The screen shown after it is the next
    /// frame's.
    /// </summary>
    public static string Execute(string line)
    {
        var error = Run(line);
        FrameDriver.Step();
        return error;
    }

    static string Run(string line)
    {
        var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var target = words.Length > 1 ? Find(words[1]) : null;
        float seconds;

        switch (words.Length > 1 ? words[0] : "")
        {
            case "click":
                // Like the raycasts of NGUI and the engine, a click reaches only an enabled collider.
                if (target == null || target.collider == null || !target.collider.enabled)
                    return "Tıklanacak böyle bir şey yok: " + words[1];
                target.SendMessage("OnClick");
                target.SendMessage("OnMouseUpAsButton");
                return null;

            case "wait":
                if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    return "Süre bir sayı olmalı: " + words[1];
                FrameDriver.Wait(seconds);
                return null;

            case "enter":
                var player = FrameDriver.Objects.Select(o => o.GetComponent<vp_FPPlayerEventHandler>()).First(p => p != null);
                if (target == null || target.GetComponent<SafeZone>() == null)
                    return "Girilecek böyle bir güvenli alan yok: " + words[1];
                if (!player.GetComponent<vp_FPInput>().enabled)
                    return "Oyuncu şu an hareket edemiyor.";
                target.GetComponent<SafeZone>().TryInteract(player);
                return null;

            case "trigger":
                var other = words.Length > 2 ? Find(words[2]) : null;
                if (target == null || other == null || other.collider == null)
                    return "Böyle bir temas olamaz: " + line;
                target.SendMessage("OnTriggerEnter", other.collider);
                return null;
        }

        return "Komutlar: click NAME, wait SECONDS, enter NAME, trigger NAME OTHER";
    }

    /// <summary>
    /// Each active label's text, named by its object, and by its parent too where the name repeats; a colour
    /// other than white is shown.
    /// </summary>
    public static string Screen()
    {
        var labels = FrameDriver.Objects.Select(o => o.GetComponent<UILabel>()).Where(l => l != null).ToArray();

        return string.Join("\n", labels.Where(l => l.gameObject.activeInHierarchy).Select(l =>
        {
            var name = labels.Count(o => o.gameObject.name == l.gameObject.name) > 1
                ? l.transform.parent.gameObject.name + "/" + l.gameObject.name
                : l.gameObject.name;
            var color = l.color.r == 1 && l.color.g == 1 && l.color.b == 1
                ? ""
                : string.Format(CultureInfo.InvariantCulture, " [renk {0:0.00} {1:0.00} {2:0.00}]", l.color.r, l.color.g, l.color.b);

            return "  " + name + ": " + l.text.Replace("\n", " ") + color;
        }));
    }
}
