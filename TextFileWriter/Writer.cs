/*
 * Turns a list of objects into delimited text by splitting it into batches that the Processor base
 * hands to worker threads, then puts the joined text into a string or a file. WriteToOutput resets
 * the shared state and calls Dispatch. GetNext records each batch it takes, so ThreadWork's text
 * can be keyed by that batch's position. After Dispatch returns, the sorted chunks are
 * concatenated into _output.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using System.IO;
using ThreadProcessor;

namespace TextFileWriter
{
    public class Writer : Processor
    {
        string _output;
        int _numProcessed;
        string _delimeter;
        // The batches in the order they were taken, and each one's text at that place.
        List<List<object>> _batches = new List<List<object>>();
        SortedDictionary<int, string> _chunks = new SortedDictionary<int, string>();

        public string Path { get; set; }

        void AppendOutput(string text, int count, List<object> batch)
        {
            // Several ThreadWork calls may append at once, so the lock keeps each text and count
            // update together and none is lost. Each chunk takes its batch's place, so the output
            // keeps the items' order whichever thread finishes first.
            lock (_outListLock)
            {
                // List<object> keeps reference equality, so IndexOf finds this exact batch's
                // position; for example, the third batch taken stores its text under key 2.
                _chunks[_batches.IndexOf(batch)] = text;
                _numProcessed += count;
            }
        }

        protected override List<object> GetNext()
        {
            List<object> next = base.GetNext();
            // Empty batches are not recorded, so they take no slot in the ordering.
            if (next.Count > 0)
                lock (_outListLock)
                    _batches.Add(next);
            return next;
        }

        public override int GetProgress()
        {
            return _numProcessed;
        }

        public Writer(string path)
        {
            Path = path;
            _output = "";
            _numProcessed = 0;

            ObjectsPerThread = 1000;
        }

        public void WriteToString(object[] toWrite, ref string output, bool append, string delimeter)
        {
            WriteToString(toWrite.ToList(), ref output, append, delimeter);
        }

        public void WriteToString(List<object> toWrite, ref string output, bool append, string delimeter)
        {
            WriteToOutput(toWrite, delimeter);
            // With append the new text goes after the caller's existing string; otherwise it
            // replaces it.
            output = append ? output + _output : _output;
        }

        public void WriteToFile(object[] toWrite, bool append, string delimeter)
        {
            WriteToFile(toWrite.ToList(), append, delimeter);
        }

        void WriteToOutput(List<object> toWrite, string delimeter)
        {
            _dataToProcess = toWrite;
            _delimeter = delimeter;
            // Every write starts again from the first item with nothing processed yet.
            _currentIndex = 0;
            _continue = true;
            _numProcessed = 0;
            _batches.Clear();
            _chunks.Clear();
            Dispatch();
            _output = string.Concat(_chunks.Values);
        }

        public void WriteToFile(List<object> toWrite, bool append, string delimeter)
        {
            WriteToOutput(toWrite, delimeter);
            WriteToFile(_output, append);
        }

        /// <summary>
        /// The argument must be an object array of list, append flag and delimiter, in that order,
        /// or the casts throw.
        /// </summary>
        public void WriteToFile(object arg)
        {
            var args = (object[])arg;
            WriteToOutput((List<object>) args[0], (string) args[2]);
            WriteToFile(_output, (bool)args[1]);
        }

        protected override void ThreadWork(object arg)
        {
            var data = (List<object>)arg;

            string result = "";
            foreach (var d in data)
            {
                // The delimiter follows every item, the last included: items 1 and 2 with "," give
                // "1,2,".
                result += d.ToString() + _delimeter;
            }

            AppendOutput(result, data.Count, data);

            // Runs only after this batch's text is stored, so the running count drops once the
            // work is recorded.
            AdjustRunningThreads(-1);
        }

        public void WriteToFile(string text, bool append)
        {
            // Append adds to an existing file; otherwise the file is overwritten.
            if (append)
                File.AppendAllText(Path, text);
            else
                File.WriteAllText(Path, text);
        }
    }
}
