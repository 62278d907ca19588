// Reads one value from a JSON file: example <file.json> <path>, e.g. example sample.json user.name
using System;
using Chilkat;

if (args.Length != 2)
{
    Console.Error.WriteLine("usage: example <file.json> <path>");
    return 2;
}

JsonObject json = new JsonObject();
if (!json.LoadFile(args[0]))
{
    Console.Error.WriteLine(json.LastErrorText);
    return 1;
}
string value = json.StringOf(args[1]);
Console.WriteLine(value == null ? "(no value at " + args[1] + ")" : args[1] + " = " + value);

Global glob = new Global();
bool unlocked = glob.UnlockBundle("any code");
Console.WriteLine("UnlockBundle: " + unlocked + ", UnlockStatus: " + glob.UnlockStatus + " (" + glob.LastErrorText.Trim() + ")");
return value == null ? 1 : 0;
