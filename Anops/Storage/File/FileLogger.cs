/*
 * Keeps training points as text lines in a log file and reads them back. An instance holds at most
 * one open stream: getting the reader closes the writer and getting the writer closes the reader,
 * so reads and appends can alternate and each switch flushes pending lines. Import copies another
 * logger's points by feeding its ForEach into Insert.
 */
using System;
using System.IO;
using Anops.Configuration.Storage;
using Anops.Training;

namespace Anops.Storage.File
{
    internal class FileLogger : IDisposable, ILogger
    {
        private readonly String filename;

        private StreamReader reader = null;
        private StreamWriter writer = null;

        public static void Delete(String basepath)
        {
            System.IO.File.Delete(FileLogger.Filename(basepath));
        }

        /// <summary>
        /// A directory base path gives training.log inside it, any other gives the path plus .log:
        /// "data" as a folder yields data\training.log, otherwise data.log.
        /// </summary>
        public static String Filename(String basepath)
        {
            if (Directory.Exists(basepath))
                return Path.Combine(basepath, "training.log");

            return basepath + ".log";
        }

        public static FileLogger FromBasepath(String basepath)
        {
            return new FileLogger(FileLogger.Filename(basepath));
        }

        public static FileLogger FromFilename(String filename)
        {
            return new FileLogger(filename);
        }

        public FileLogger(String filename)
        {
            this.filename = filename;
        }

        public void Close()
        {
            this.CloseWriter();
            this.CloseReader();
        }

        public void Dispose()
        {
            this.Close();
        }

        public void ForEach(TrainingPointHandler handler)
        {
            // Dropping buffered data and seeking to the start makes every call read the whole
            // file, even after an earlier pass reached the end.
            this.Reader.DiscardBufferedData();
            this.Reader.BaseStream.Seek(0, SeekOrigin.Begin);

            while (!Reader.EndOfStream)
            {
                TrainingPoint pt;

                try
                {
                    // Blank lines and lines starting with # are skipped, and a line whose reading
                    // or parsing throws is skipped silently.
                    String line = this.Reader.ReadLine().Trim();

                    if (String.IsNullOrEmpty(line))
                        continue;
                    else if (line.StartsWith("#"))
                        continue;
                    else
                        pt = new TrainingPoint(line.Split(','));
                }
                catch
                {
                    continue;
                }

                // Outside the try, so a failing handler is reported to the caller.
                handler(pt);
            }
        }

        private StreamReader Reader
        {
            get
            {
                if (this.reader == null)
                {
                    this.CloseWriter();
                    this.reader = new StreamReader(this.filename);
                }

                return this.reader;
            }
        }

        private StreamWriter Writer
        {
            get
            {
                if (this.writer == null)
                {
                    this.CloseReader();

                    FileInfo file = new FileInfo(this.filename);
                    // AppendText creates the file if it is missing and writes after the existing
                    // content.
                    this.writer = file.AppendText();
                }

                return this.writer;
            }
        }

        public void Import(ILogger source)
        {
            source.ForEach(new TrainingPointHandler(Insert));
        }

        public void Insert(TrainingPoint pt)
        {
            // Lines stay buffered until Close, Dispose or the next read flushes the writer.
            Writer.WriteLine(pt.ToString());
        }

        private void CloseReader()
        {
            if (reader != null)
            {
                reader.Close();
            }

            reader = null;
        }

        private void CloseWriter()
        {
            if (writer == null)
                return;

            writer.Flush();
            writer.Close();
            writer = null;
        }
    }
}
