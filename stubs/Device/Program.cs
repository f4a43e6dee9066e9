// Device stand-in: the console of the text phone. It starts the app on a Phone and passes each typed
// line to it; what the phone shows is printed as it changes.
using SmokeSchoolDevice;

var phone = new Phone(Console.Write);
phone.Start();
while (true)
{
    Console.Write("> ");
    var line = Console.ReadLine();
    if (Console.IsInputRedirected)
        Console.WriteLine(line);
    if (line == null || line.Trim() == "quit")
    {
        phone.Do("quit");
        break;
    }
    phone.Do(line);
}
