using System;
using ColorEncrypt;

namespace Ornek
{
    /// <summary>
    /// One command per job; each sets the job's inputs from the command line, runs it and prints
    /// what its properties hold.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "renkli" when args.Length == 2:
                    Enc enc = new Enc { Json = args[1] };
                    enc.Encryption();
                    Yaz("ErrorCode", enc.ErrorCode, "ErrorMessage", enc.ErrorMessage, "EncJson", enc.EncJson);
                    return enc.ErrorCode;
                default:
                    Console.Error.WriteLine("Kullanim: Ornek renkli <json>");
                    return 2;
            }
        }

        private static void Yaz(params object[] adDeger)
        {
            for (int i = 0; i < adDeger.Length; i += 2)
                Console.WriteLine(adDeger[i] + ": " + adDeger[i + 1]);
        }
    }
}
