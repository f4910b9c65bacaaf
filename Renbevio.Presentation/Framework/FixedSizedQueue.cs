/*
 * Thread-safe queue that keeps at most Limit of the newest items and drops the oldest when an
 * enqueue goes over.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;

namespace Renbevio.Presentation.Framework
{
    public class FixedSizedQueue<T> : IEnumerable<T>
    {
        private ConcurrentQueue<T> _innerQueue;

        public FixedSizedQueue(int limit)
        {
            _innerQueue = new ConcurrentQueue<T>();
            Limit = limit;
        }

        public int Limit { get; private set; }

        public void Enqueue(T obj)
        {
            this._innerQueue.Enqueue(obj);

            // Trimming runs under a lock on the instance. With limit 3 holding a, b, c, enqueuing
            // d makes four items, so a is dequeued, leaving b, c, d. A limit of zero or less
            // empties the queue on each enqueue.
            lock (this)
            {
                T outObj;

                // while we're above the limit, dequeue
                while (this._innerQueue.Count > this.Limit && this._innerQueue.TryDequeue(out outObj)) ;
            }
        }

        public void Clear()
        {
            _innerQueue = new ConcurrentQueue<T>();
        }

        public int Count => _innerQueue.Count;

        public bool IsEmpty => _innerQueue.IsEmpty;

        public IEnumerator<T> GetEnumerator() => _innerQueue.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    }
}
