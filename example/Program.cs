using System;

// Plays the host: each input line arrives as a native message.
NativeDispatcher dispatcher = NativeDispatcher.Instance;
dispatcher.RegisterEvent("on", name => dispatcher.RegisterEvent(name, p => Console.WriteLine(name + ": " + p)));
dispatcher.RegisterEvent("off", name => dispatcher.RemoveEvent(name));

String line;
while((line = Console.ReadLine()) != null)
{
    dispatcher.SendMessage("dispatch", line);
}
