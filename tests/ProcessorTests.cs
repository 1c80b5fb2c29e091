/*
 * Checks Writer output and Processor batching through Batches, a subclass that exposes the
 * protected GetNext and Dispatch and whose ThreadWork appends its batch and releases its thread
 * count.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TextFileWriter;
using ThreadProcessor;
using Xunit;

namespace Tests
{
	public class ProcessorTests
	{
		class Batches : Processor
		{
			public Batches(List<object> data) : base(data) { }
			public List<object> Next() => GetNext();
			public void Run() => Dispatch();
			protected override void ThreadWork(object arg)
			{
				AppendOutput((List<object>)arg);
				AdjustRunningThreads(-1);
			}
		}

		static List<object> Items(int count) => Enumerable.Range(1, count).Select(i => (object)("item" + i)).ToList();

		[Fact]
		public void WriterWritesEveryItemToStringAndFile()
		{
			var items = Items(3500);
			string path = TestPaths.TempFile(".txt");
			string text = "old;";
			// One writer writes twice; each write holds only its own items, in their order.
			var writer = new Writer(path);
			// With append true, the earlier "old;" is kept in front.
			writer.WriteToString(items, ref text, true, ";");
			writer.WriteToFile(items.Skip(500).ToList(), false, ";");

			// The delimiter follows every item, the last one included.
			Assert.Equal("old;" + string.Join(";", items) + ";", text);
			Assert.Equal(string.Join(";", items.Skip(500)) + ";", File.ReadAllText(path));
		}

		[Fact]
		public void BatchesTakeItemsInOrder()
		{
			var p = new Batches(Items(60));
			// 60 items split into 25, 25 and 10, then empty batches once none remain.
			Assert.Equal(new[] { 25, 25, 10, 0 }, new[] { p.Next(), p.Next(), p.Next(), p.Next() }.Select(b => b.Count));
		}

		[Fact]
		public void StopProcessDropsTheRemainingBatches()
		{
			var p = new Batches(Items(60));
			// Stopped before Run, nothing is written: the process is finished with progress 0.
			p.StopProcess();
			p.Run();
			Assert.True(p.IsFinished());
			Assert.Equal(0, p.GetProgress());
		}
	}
}
