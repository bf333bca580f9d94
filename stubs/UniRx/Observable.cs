// Replacement for UniRx's Observable operators used by the game: Throw, Create, Select, Subscribe, ObserveOnMainThread.
using System;
using System.Threading;
using UnityEngine;

namespace UniRx
{
	public static class Observable
	{
		public static IObservable<T> Create<T>(Func<IObserver<T>, IDisposable> subscribe) => new AnonymousObservable<T>(subscribe);

		public static IObservable<T> Throw<T>(Exception error) => Create<T>(o =>
		{
			o.OnError(error);
			return new ActionDisposable(null);
		});

		public static IObservable<R> Select<T, R>(this IObservable<T> source, Func<T, R> selector) => Create<R>(o =>
			source.Subscribe(new AnonymousObserver<T>(x =>
			{
				R result;
				try { result = selector(x); }
				catch (Exception e)
				{
					o.OnError(e);
					return;
				}
				o.OnNext(result);
			}, o.OnError, o.OnCompleted)));

		// Delivers every notification on the main thread: through UnityEngine.PlayerLoop.Post, drained by the next frame.
		public static IObservable<T> ObserveOnMainThread<T>(this IObservable<T> source) => Create<T>(o =>
			source.Subscribe(new AnonymousObserver<T>(
				x => PlayerLoop.Post(() => o.OnNext(x)),
				e => PlayerLoop.Post(() => o.OnError(e)),
				() => PlayerLoop.Post(o.OnCompleted))));
	}

	public static class ObservableExtensions
	{
		public static IDisposable Subscribe<T>(this IObservable<T> source, Action<T> onNext, Action<Exception> onError)
		{
			var observer = new AnonymousObserver<T>(onNext, onError, null);
			IDisposable inner = source.Subscribe(observer);
			return new ActionDisposable(() =>
			{
				observer.Stop();
				inner?.Dispose();
			});
		}
	}

	sealed class AnonymousObservable<T> : IObservable<T>
	{
		readonly Func<IObserver<T>, IDisposable> _subscribe;
		public AnonymousObservable(Func<IObserver<T>, IDisposable> subscribe) { _subscribe = subscribe; }
		public IDisposable Subscribe(IObserver<T> observer) => _subscribe(observer);
	}

	// Follows the Rx grammar: nothing is delivered after OnError, OnCompleted or Stop (dispose).
	sealed class AnonymousObserver<T> : IObserver<T>
	{
		readonly Action<T> _onNext;
		readonly Action<Exception> _onError;
		readonly Action _onCompleted;
		int _stopped;

		public AnonymousObserver(Action<T> onNext, Action<Exception> onError, Action onCompleted)
		{
			_onNext = onNext;
			_onError = onError;
			_onCompleted = onCompleted;
		}

		public void Stop() => Interlocked.Exchange(ref _stopped, 1);

		public void OnNext(T value)
		{
			if (Volatile.Read(ref _stopped) == 0) _onNext?.Invoke(value);
		}

		public void OnError(Exception error)
		{
			if (Interlocked.Exchange(ref _stopped, 1) != 0) return;
			if (_onError == null) throw error;
			_onError(error);
		}

		public void OnCompleted()
		{
			if (Interlocked.Exchange(ref _stopped, 1) == 0) _onCompleted?.Invoke();
		}
	}

	sealed class ActionDisposable : IDisposable
	{
		Action _dispose;
		public ActionDisposable(Action dispose) { _dispose = dispose; }
		public void Dispose() => Interlocked.Exchange(ref _dispose, null)?.Invoke();
	}
}
