using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BrateVel.Tests
{
	/// <summary>
	/// Drives the program's modal windows from the test's own message loop: each step waits for
	/// the window it names and acts on it; message boxes are answered and their texts kept. A
	/// window that no step takes is closed after ten seconds, so a broken job fails, never hangs.
	/// </summary>
	internal sealed class Ui : IDisposable
	{
		private readonly Timer _timer = new Timer { Interval = 50 };
		private readonly Queue<Func<Form, bool>> _steps = new Queue<Func<Form, bool>>();
		private readonly List<Form> _seen = new List<Form>();
		private int _idleTicks;
		public readonly List<string> Messages = new List<string>();

		public Ui()
		{
			_timer.Tick += OnTick;
			_timer.Start();
		}

		public Ui On<T>(Action<T> act) where T : Form
		{
			_steps.Enqueue(f =>
			{
				if (!(f is T))
					return false;
				f.BeginInvoke(act, f);
				return true;
			});
			return this;
		}

		public Ui Answer(string button)
		{
			_steps.Enqueue(f =>
			{
				if (f.GetType().Name != "MessageBoxForm")
					return false;
				Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
				f.BeginInvoke(new Action(f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick));
				return true;
			});
			return this;
		}

		private void OnTick(object sender, EventArgs e)
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
			if (top == null)
				return;
			if (!_seen.Contains(top))
				_seen.Add(top);
			if (_steps.Count > 0 && _steps.Peek()(top))
			{
				_steps.Dequeue();
				_idleTicks = 0;
			}
			else if (++_idleTicks > 200)
			{
				_idleTicks = 0;
				top.Close();
			}
		}

		/// <summary>
		/// The program leaves its dialogs to the finalizer, which Mono's forms do not survive once
		/// their owners are gone, so the dialogs are disposed here, the newest first.
		/// </summary>
		public void Dispose()
		{
			_timer.Dispose();
			for (int i = _seen.Count - 1; i >= 0; i--)
				_seen[i].Dispose();
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		[DllImport("libc")]
		private static extern int dup(int fd);

		[DllImport("libc")]
		private static extern int dup2(int fd, int fd2);

		[DllImport("libc")]
		private static extern int close(int fd);

		/// <summary>
		/// What the shell stand-in prints to standard output while act runs.
		/// </summary>
		public static string Shell(Action act)
		{
			string path = Path.GetTempFileName();
			int saved = dup(1);
			using (FileStream file = File.Open(path, FileMode.Create))
			{
				dup2(file.SafeFileHandle.DangerousGetHandle().ToInt32(), 1);
				try
				{
					act();
				}
				finally
				{
					dup2(saved, 1);
					close(saved);
				}
			}
			string text = File.ReadAllText(path);
			File.Delete(path);
			return text;
		}
	}
}
