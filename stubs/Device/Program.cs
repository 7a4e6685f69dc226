// The start program: runs the app (SolmeMex.Droid) on the Android stand-in's device, one command a
// line from standard input, printing the screen after each.
AndroidStandIn.Device.Run(typeof(SolmeMex.Droid.Resource).Assembly, System.Console.In, System.Console.Out);
