using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bravotix.Qyd.Util
{
	/// <summary>
	/// 单实例锁：what the start's named mutex ("Bravotix.Qyd") is on Windows, held across processes.
	/// Under Mono a named Mutex is held only within its own process, so the Shell and the main program
	/// also take this lock: a listening socket on a loopback port given by the name, which one process
	/// at a time can hold and the system frees when the process ends. Kept in a static field so that
	/// it lives as long as the process.
	/// </summary>
	public class InstanceLock
	{
		private static TcpListener held;

		/// <summary>
		/// 等待取得名为 name 的锁，最多 milliseconds 毫秒；取得后一直保持到进程结束。
		/// </summary>
		public static bool WaitOne(string name, int milliseconds)
		{
			int hash = 0;
			foreach(char c in name)
				hash = (hash * 31 + c) & 0x7fffffff;
			int port = 49152 + hash % 16000;
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while(true)
			{
				TcpListener listener = new TcpListener(IPAddress.Loopback, port);
				try
				{
					listener.ExclusiveAddressUse = true;
					listener.Start();
					held = listener;
					return true;
				}
				catch(SocketException)
				{
					if(DateTime.Now >= end)
						return false;
					Thread.Sleep(100);
				}
			}
		}
	}
}
