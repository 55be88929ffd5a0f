// The phone's part for a person at a console: it starts the app in the stand-in phone and reads one
// command a line from standard input, showing the screen after each.
using System;
using System.IO;
using System.Windows.Input;
using _4BrowsersWinPhone;
using Microsoft.Phone.Controls;
using WindowsPhone;

// Settings saved with IsolatedStorageSettings.Save go into this folder, so a home page set in one
// run is read back on the next run of the program.
string storage = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "4BrowsersWinPhone");
Phone phone = new Phone(() => new App(), storage);
phone.Start("/MainPage.xaml");
Console.Write(phone.Screen());

string line;
while ((line = Console.ReadLine()) != null)
{
    string command = line.Trim();
    // At most three words, so a typed address keeps its spaces: "type web3TextBox a b" gives
    // words[2] "a b".
    string[] words = command.Split(' ', 3);
    // Everything after the first space, for the commands whose name or text may hold spaces: "tap
    // 4 Browsers" gives rest "4 Browsers".
    string rest = command.Contains(' ') ? command.Substring(words[0].Length + 1) : "";
    Console.WriteLine("> " + command);
    try
    {
        switch (words[0])
        {
            case "tap": phone.Tap(rest); break;
            case "type": phone.Type(words[1], words.Length > 2 ? words[2] : ""); break;
            case "key": phone.Key(words[1], Enum.Parse<Key>(words[2])); break;
            case "bar": phone.Bar(rest); break;
            case "rotate": phone.Rotate(Enum.Parse<PageOrientation>(words[1])); break;
            case "back": phone.Back(); break;
            case "link": phone.Link(words[1], words[2]); break;
            case "wait": phone.Wait(int.Parse(words[1])); break;
            case "leave": phone.Leave(); break;
            case "tombstone": phone.Tombstone(); break;
            case "return": phone.Return(); break;
            case "show": break;
            // A blank line is skipped without drawing the screen again.
            case "": continue;
            default:
                Console.WriteLine("commands: tap NAME-or-TEXT, type BOX TEXT, key BOX KEY, bar TEXT, rotate ORIENTATION, back, link BROWSER URL, wait SECONDS, leave, tombstone, return, show");
                continue;
        }
    }
    catch (Exception e)
    {
        // A missing word (index out of range), an unknown enum name or a failed lookup lands here;
        // the loop goes on and still shows the screen.
        Console.WriteLine("error: " + e.Message);
    }
    Console.Write(phone.Screen());
}
