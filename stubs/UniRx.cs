// Stand-in for UniRx: a coroutine observable that runs to its end when subscribed.
using System;
using System.Collections;

namespace UniRx
{
    public class Observable
    {
        Func<IEnumerator> coroutine;

        public static Observable FromCoroutine(Func<IEnumerator> coroutine) => new Observable { coroutine = coroutine };

        public void Subscribe()
        {
            for (var steps = coroutine(); steps.MoveNext();)
            {
            }
        }
    }
}
