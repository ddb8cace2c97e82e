// The stand-in phone's console: prints the screen, then reads one tap or typing a line.
using System;
using ObviDor.Host;

var phone = new Phone();
Console.WriteLine("Type N to tap N, \"N text\" to type into entry N, \"back\" to go back; end of input quits.");
Console.Write(phone.Show());

string line;
while ((line = Console.ReadLine()) != null)
{
    try
    {
        phone.Input(line.Trim());
    }
    catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException)
    {
        Console.WriteLine("? type a number shown on the screen, or \"back\"");
    }
    Console.Write(phone.Show());
}
