/*
 * Splits an input list into batches, and one dispatcher thread starts a new thread running
 * ThreadWork for each batch until no input is left and the running count is zero. Subclasses
 * override ThreadWork to process a List<object> batch and record results through AppendOutput.
 * Separate locks guard the input list and its index, the output list, and the running count.
 * Progress is the number of output items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ThreadProcessor {
	public class Processor : WaitingScreen.Progressable {
		protected int _runningThreads;
		protected int _currentIndex;
		protected bool _abort;

		protected List<object> _dataToProcess;
		protected List<object> _processedData;

		public int MaxThreads { get; set; }
		public int ObjectsPerThread { get; set; }

		public Processor(List<object> DataToProcess) : this() {
			_dataToProcess = DataToProcess;
		}

		protected bool _continue = true;
		protected object _inListLock = new object();
		protected object _outListLock = new object();
		protected object _numThreadLock = new object();
		protected object _processLock = new object();

		public Processor() {
			ObjectsPerThread = 25;
			MaxThreads = 25;
			_currentIndex = 0;
			_continue = true;
			_processedData = new List<object>();
		}

		protected virtual void AppendInput(List<object> unprocessed) {
			lock(_inListLock) {
				_dataToProcess.AddRange(unprocessed);
			}
		}

		protected virtual void AppendInput(object[] unprocessed) {
			lock(_inListLock) {
				_dataToProcess.AddRange(unprocessed);
			}
		}

		public virtual bool Aborted() {
			return _abort;
		}

		protected bool ItemsRemaining() {
			lock(_inListLock) {
				// Input added through AppendInput during a run makes this true again, so dispatch
				// continues.
				return (_currentIndex != _dataToProcess.Count);
			}
		}

		protected virtual void AppendOutput(List<object> processed) {
			lock(_outListLock) {
				_processedData.AddRange(processed);
			}
		}

		protected virtual void AppendOutput(object[] processed) {
			lock(_outListLock) {
				_processedData.AddRange(processed);
			}
		}

		protected virtual void AdjustRunningThreads(int value) {
			lock(_numThreadLock) {
				_runningThreads += value;
			}
		}

		public virtual int GetProgress() {
			lock(_outListLock) {
				return _processedData.Count;
			}
		}

		protected virtual void ThreadWork(object arg) { }

		public virtual bool IsFinished() {
			// Becomes true once Dispatch has stopped looping, or as soon as StopProcess is called.
			return (!_continue || _abort);
		}

		public virtual void StopProcess() {
			lock(_processLock) {
				_abort = true;
			}
		}

		protected virtual List<object> GetNext() {
			lock(_inListLock) {
				int remaining = (_dataToProcess.Count - _currentIndex);
				// With 60 items and ObjectsPerThread 25, successive calls return 25, 25 and 10
				// items, then empty lists.
				int nextAmount = ((remaining > ObjectsPerThread) ? ObjectsPerThread : remaining);
				List<object> next = _dataToProcess.GetRange(_currentIndex, nextAmount);
				_currentIndex += nextAmount;
				return next;
			}
		}

		protected virtual void Dispatch() {
			while(_continue) {
				while(_runningThreads > MaxThreads) {
					Thread.Sleep(5);
				}

				List<object> batch = GetNext();

				// The batch just taken is dropped on abort; worker threads already started keep
				// running.
				if(_abort) {
					_continue = false;
				} else if(batch.Count > 0) {
					AdjustRunningThreads(1);
					new Thread(ThreadWork).Start(batch);
				} else {
					// Dispatch ends only once _runningThreads is back to zero with no input left, so
					// each ThreadWork needs to balance the AdjustRunningThreads(1) made before its start.
					_continue = ((_runningThreads > 0) || ItemsRemaining());
				}
			}
		}

		public virtual void StartProcess() {
			new Thread(new ThreadStart(Dispatch)).Start();
		}

		public virtual void StartProcess(Action<object> WorkComplete) {
			Thread dispatcher = new Thread(new ThreadStart(Dispatch));
			dispatcher.Start();
			// Blocks the caller until Dispatch returns, then passes the output list itself to the
			// callback.
			dispatcher.Join();
			WorkComplete(_processedData);
		}

		public virtual object GetProcessedData() {
			lock(_outListLock) {
				// Returns the live list rather than a copy, so the lock covers only reading the
				// reference.
				return _processedData;
			}
		}
	}
}
