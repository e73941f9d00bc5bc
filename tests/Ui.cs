using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Drives a form as a user would: calls its handlers and answers the modal dialogs they open.
	/// </summary>
	public static class Ui
	{
		private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static object Call(object target, string method, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			for (; type != null; type = type.BaseType)
			{
				foreach (MethodInfo m in type.GetMethods(All | BindingFlags.DeclaredOnly))
				{
					if (m.Name == method && m.GetParameters().Length == args.Length)
					{
						try { return m.Invoke(target is Type ? null : target, args); }
						catch (TargetInvocationException e) { throw e.InnerException; }
					}
				}
			}
			throw new MissingMethodException(method);
		}

		public static void Click(object form, string handler)
		{
			Call(form, handler, null, EventArgs.Empty);
		}

		public static T Get<T>(object target, string field)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo f = type.GetField(field, All | BindingFlags.DeclaredOnly);
				if (f != null)
					return (T)f.GetValue(target);
			}
			throw new MissingFieldException(field);
		}

		public static void Set(object target, string field, object value)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo f = type.GetField(field, All | BindingFlags.DeclaredOnly);
				if (f != null)
				{
					f.SetValue(target, value);
					return;
				}
			}
			throw new MissingFieldException(field);
		}

		/// <summary>
		/// Runs the action with a help viewer (Mono starts the program that MONO_HELP_VIEWER names)
		/// that notes the page it is handed; returns that page.
		/// </summary>
		public static string ShowHelp(Action action)
		{
			string folder = Path.Combine(Path.GetTempPath(), "FifaTests");
			Directory.CreateDirectory(folder);
			string viewer = Path.Combine(folder, "viewer.sh");
			string page = Path.Combine(folder, "page.txt");
			File.Delete(page);
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" > \"" + page + "\"\n");
			Process.Start("chmod", "+x \"" + viewer + "\"").WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			action();
			for (int i = 0; i < 100 && !File.Exists(page); i++)
				System.Threading.Thread.Sleep(50);
			return File.ReadAllText(page).Trim();
		}

		/// <summary>
		/// Runs the action while every modal window it opens is closed with the next answer; returns
		/// the titles of the windows answered.
		/// </summary>
		public static string[] Answering(Action action, params DialogResult[] answers)
		{
			return Handling(action, Array.ConvertAll(answers, a => (Action<Form>)(f => f.DialogResult = a)));
		}

		/// <summary>
		/// Runs the action while every modal window it opens is handed to the next handler (past the
		/// last one, it is cancelled); returns the titles of the windows handled.
		/// </summary>
		public static string[] Handling(Action action, params Action<Form>[] handlers)
		{
			System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
			System.Collections.Generic.List<Form> handled = new System.Collections.Generic.List<Form>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				handled.RemoveAll(h => h.IsDisposed || !h.Visible);
				foreach (Form f in Application.OpenForms)
				{
					if (f.Modal && f.Visible && !handled.Contains(f))
					{
						int next = seen.Count;
						handled.Add(f);
						seen.Add(f.Text);
						if (next < handlers.Length)
							handlers[next](f);
						else
							f.DialogResult = DialogResult.Cancel;
						break;
					}
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen.ToArray();
		}

		/// <summary>
		/// Answers Mono's file dialog with the given file names (quoted, space separated, for
		/// several).
		/// </summary>
		public static Action<Form> Choose(string fileNames)
		{
			return dialog =>
			{
				Find<ComboBox>(dialog, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileNames;
				Find<Button>(dialog, b => b.Text == "Open" || b.Text == "Save").PerformClick();
			};
		}

		public static T Find<T>(Control parent, Predicate<T> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T t = c as T;
				if (t != null && match(t))
					return t;
				t = Find(c, match);
				if (t != null)
					return t;
			}
			return null;
		}
	}
}
