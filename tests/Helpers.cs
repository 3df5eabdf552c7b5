using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one X11 connection under Mono: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DownUtility.Tests
{
	/// <summary>
	/// Reaches the forms' private members, as their own event handlers do, and gives each test a
	/// folder of its own.
	/// </summary>
	static class Priv
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

		public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);

		public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

		public static void Click(object o, string handler) => Call(o, handler, o, EventArgs.Empty);

		/// <summary>
		/// Runs action while a timer answers each dialog it opens as a user would: Save in the
		/// Download dialog, and the default button (Yes, OK, Open) in a message box or in a file or
		/// folder dialog, which keeps the name it was given; or Cancel in each when cancel is set.
		/// </summary>
		public static void Answering(Action action, bool cancel = false)
		{
			HashSet<Form> answered = new HashSet<Form>();
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
					if (form == null || !answered.Add(form)) { return; }
					if (cancel) { form.CancelButton.PerformClick(); }
					else if (form is Download) { Click(form, "buttonCreate_Click"); } else { form.AcceptButton.PerformClick(); }
				};
				timer.Start();
				action();
			}
		}

		public static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "psa-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
