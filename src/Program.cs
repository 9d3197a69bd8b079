/*
 * Converts each ".bmp" file in the directory given as the first argument into a headerless ".raw"
 * file beside it, with pixels written row by row from the top as blue, green, red bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BmpToRaw
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length != 0)
            {
                string dir = args[0];

                // The match is case-sensitive and subfolders are not searched, so "IMG.BMP" is
                // skipped.
                var bmpFiles = Directory.GetFiles(dir)
                    .Where(f => f.EndsWith(".bmp"))
                    .ToList();

                foreach (var bmpFile in bmpFiles)
                {
                    // Only the last ".bmp" is replaced, so "a.bmp.bmp" becomes "a.bmp.raw", and
                    // any existing file there is overwritten.
                    string outFile = $"{bmpFile.Substring(0, bmpFile.LastIndexOf(".bmp"))}.raw";

                    var bmp = new Bitmap(bmpFile);
                    var sw = new StreamWriter(outFile);
                    var bw = new BinaryWriter(sw.BaseStream);

                    for (int y = 0; y < bmp.Height; ++y)
                    {
                        for (int x = 0; x < bmp.Width; ++x)
                        {
                            var pixel = bmp.GetPixel(x, y);
                            // Each channel is one byte and alpha is dropped, so a 4x2 image yields
                            // 24 bytes.
                            bw.Write(pixel.B);
                            bw.Write(pixel.G);
                            bw.Write(pixel.R);
                        }
                    }

                    bw.Flush();
                    sw.Flush();
                    sw.Close();
                    bmp.Dispose();
                }
            }
            else
            {
                Console.WriteLine("Usage: BmpToRaw [Directory]");
            }
        }
    }
}
