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
				I_D(-1);
			}
		}

		static List<object> Items(int count) => Enumerable.Range(1, count).Select(i => (object)("item" + i)).ToList();

		[Fact]
		public void WriterWritesEveryItemToStringAndFile()
		{
			var items = Items(3500);
			string path = TestPaths.TempFile(".txt");
			string text = "old;";
			new Writer(path).WriteToString(items, ref text, true, ";");
			new Writer(path).WriteToFile(items, false, ";");

			foreach (string written in new[] { text.Substring(4), File.ReadAllText(path) })
			{
				Assert.EndsWith(";", written);
				var pieces = written.TrimEnd(';').Split(';');
				Assert.Equal(items.Cast<string>().OrderBy(s => s), pieces.OrderBy(s => s));
			}
		}

		[Fact]
		public void BatchesTakeItemsInOrder()
		{
			var p = new Batches(Items(60));
			Assert.Equal(new[] { 25, 25, 10, 0 }, new[] { p.Next(), p.Next(), p.Next(), p.Next() }.Select(b => b.Count));
		}

		[Fact]
		public void StopProcessDropsTheRemainingBatches()
		{
			var p = new Batches(Items(60));
			p.StopProcess();
			p.Run();
			Assert.True(p.IsFinished());
			Assert.Equal(0, p.GetProgress());
		}
	}
}
