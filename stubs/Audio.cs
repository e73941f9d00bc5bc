// Stand-in for Microsoft.DirectX.AudioVideoPlayback.Audio (Managed DirectX 9), which does not exist
// here; compiled into SoundMaster (007). It plays nothing audible: it reads the length of a WAV
// file, reports Playing for that long and then raises Ending (at once when the length is unknown).
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace Microsoft.DirectX.AudioVideoPlayback
{
	public class Audio
	{
		private readonly object m_Lock = new object();
		private System.Threading.Timer m_Timer;
		private SynchronizationContext m_Context;
		private int m_Duration;
		private int m_Run;
		private bool m_Playing;

		/// <summary>
		/// Raised when a sound has played to its end (not after Stop or Open), on the thread that
		/// started it when that thread has a synchronization context (the UI thread).
		/// </summary>
		public event EventHandler Ending;

		public Audio(string fileName, bool autoRun)
		{
			Open(fileName, autoRun);
		}

		public bool Playing
		{
			get { lock (m_Lock) return m_Playing; }
		}

		public void Open(string fileName)
		{
			Open(fileName, false);
		}

		/// <summary>
		/// Stops the current sound and loads the file; a missing or unreadable file loads a sound of
		/// no length.
		/// </summary>
		public void Open(string fileName, bool autoRun)
		{
			Stop();
			m_Duration = WavDuration(fileName);
			if (autoRun)
				Play();
		}

		public void Play()
		{
			lock (m_Lock)
			{
				Stop();
				m_Playing = true;
				m_Context = SynchronizationContext.Current;
				m_Timer = new System.Threading.Timer(Elapsed, ++m_Run, m_Duration, Timeout.Infinite);
			}
		}

		public void Stop()
		{
			lock (m_Lock)
			{
				m_Run++;
				m_Playing = false;
				if (m_Timer != null)
					m_Timer.Dispose();
				m_Timer = null;
			}
		}

		private void Elapsed(object run)
		{
			SynchronizationContext context;
			lock (m_Lock)
			{
				if ((int)run != m_Run)
					return;
				m_Playing = false;
				context = m_Context;
			}
			if (context != null)
				context.Post(RaiseEnding, run);
			else
				RaiseEnding(run);
		}

		private void RaiseEnding(object run)
		{
			lock (m_Lock)
			{
				if ((int)run != m_Run)
					return;
			}
			if (Ending != null)
				Ending(this, EventArgs.Empty);
		}

		/// <summary>
		/// Milliseconds of sound in a RIFF/WAVE file: the data chunk size over the byte rate.
		/// </summary>
		private static int WavDuration(string fileName)
		{
			try
			{
				using (BinaryReader r = new BinaryReader(File.OpenRead(fileName)))
				{
					if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "RIFF")
						return 0;
					r.ReadBytes(8);
					int byteRate = 0;
					while (r.BaseStream.Position + 8 <= r.BaseStream.Length)
					{
						string id = Encoding.ASCII.GetString(r.ReadBytes(4));
						int size = r.ReadInt32();
						long next = r.BaseStream.Position + size + (size & 1);
						if (id == "fmt ")
						{
							r.ReadBytes(8);
							byteRate = r.ReadInt32();
						}
						else if (id == "data")
							return byteRate > 0 ? (int)(size * 1000L / byteRate) : 0;
						r.BaseStream.Position = next;
					}
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
			catch (ArgumentException)
			{
			}
			return 0;
		}
	}
}
