using System;
using System.Linq;

// The 001 example: plays the caller of Quadetix.Net. Start the stand-in printer first (README), then
//   dotnet run --project examples/QuadetixNet -- <escpos|cpcl|zpl|pos> <ip> <port> [job input...]
// Each printer class's jobs stand in a file of their own (a partial method below).
static partial class Program
{
    static int Main(string[] args)
    {
        string[] rest = args.Skip(1).ToArray();
        switch (args.Length > 0 ? args[0] : "")
        {
            case "escpos": Escpos(rest); return 0;
            case "cpcl": Cpcl(rest); return 0;
            case "zpl": Zpl(rest); return 0;
            case "pos": Pos(rest); return 0;
        }
        Console.WriteLine("usage: <escpos|cpcl|zpl|pos> <ip> <port> [job input...]");
        return 2;
    }

    static partial void Escpos(string[] args);
    static partial void Cpcl(string[] args);
    static partial void Zpl(string[] args);
    static partial void Pos(string[] args);
}
