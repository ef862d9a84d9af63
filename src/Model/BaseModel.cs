/*
 * Base class for game models: it keeps the local player's info and IDs, a dictionary from uint
 * keys to DispatchFuncInfo entries, and a queue that runs callbacks one at a time in the order
 * they were added. A command with a positive fIgnoreTime holds the queue after it runs. The hold
 * lasts until CallQueue or ClearQueue clears the wait, or until UpdateQueue sees the deadline pass
 * while the queue is unlocked. LockQueue stops that deadline from releasing the wait, and
 * PauseQueue stops dispatching until UnLockQueue. RecvPacketData re-reads a received message as a
 * requested message type.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.IO;

namespace Model
{
	public class BaseModel : CommonBehaviour
	{
		public delegate void ModelCallbackDelegate( object o );

		public class DispatchFuncInfo
		{
            public bool bActionPacket;
		}

		protected MyInfo m_oMyInfo;
		protected Dictionary<uint, DispatchFuncInfo> m_dicDispatchedFunc;

		private int m_iIgnoreTimerCallCnt;

		protected string m_strMyPlayerID = string.Empty;
		protected string m_strGameID = string.Empty;

		public BaseModel()
		{
			this.m_dicDispatchedFunc = new Dictionary<uint, DispatchFuncInfo >();
			m_iIgnoreTimerCallCnt = 0;
		}

		public virtual void OnGameNetworkClose( object _strError )
		{
		}

		public virtual void OnGameConnectFail( object _strError )
		{
		}

		public virtual void Init()
		{
		}

		public virtual void Clear()
		{
			// Commands still queued belong to what is cleared (a table left): they are dropped.
			m_vQueue.Clear();
		}

		public virtual void Reset()
		{
		}

		public virtual void Destroy()
		{
		}

		/// <summary>
		/// 큐에 쌓인 명령. 실행된 명령은 CallQueue가 올 때까지(또는 IgnoreTime이 지날 때까지) 다음 명령을 막는다.
		/// </summary>
		protected class QueueCommand
		{
			public string strName;
			public ModelCallbackDelegate fFunc;
			public object oData;
			public float fIgnoreTime;
		}

		private List<QueueCommand> m_vQueue = new List<QueueCommand>();
		/// <summary>
		/// m_bQueueWait stops dispatching until it is cleared. m_bQueueLock only stops UpdateQueue
		/// from ending the wait when time runs out. m_bQueuePause stops dispatching on its own and
		/// is cleared only by UnLockQueue.
		/// </summary>
		private bool m_bQueueWait = false;
		private bool m_bQueueLock = false;
		private bool m_bQueuePause = false;
		/// <summary>
		/// Re-entrancy guard: a callback that adds or releases commands calls DispatchQueue again,
		/// which returns at once so the loop already running picks the work up.
		/// </summary>
		private bool m_bQueueDispatching = false;
		/// <summary>
		/// Deadline in DateTime ticks (100 ns units); once it passes, UpdateQueue drops the wait.
		/// </summary>
		private long m_llQueueIgnoreTick = 0;

		public void LockQueue()
		{
			m_bQueueLock = true;
		}

		/// <summary>
		/// Clears both lock and pause but not a pending wait, so a command still waiting for
		/// CallQueue keeps holding the queue.
		/// </summary>
		public void UnLockQueue()
		{
			m_bQueueLock = false;
			m_bQueuePause = false;
			DispatchQueue();
		}

		/// <summary>
		/// Releases the wait without dispatching, so the next command runs only on the following
		/// AddQueue, UpdateQueue or other dispatching call.
		/// </summary>
		public void ClearQueue()
		{
			m_iIgnoreTimerCallCnt = 0;
			m_bQueueWait = false;
		}

		/// <summary>
		/// Releases both the wait and the lock, then runs queued commands until one sets a new wait
		/// or the queue empties.
		/// </summary>
		public void CallQueue( string strMsg, bool _bOneQueue = false )
		{
			m_iIgnoreTimerCallCnt++;
			CustomDebug.Log( "Queue", strMsg );
			m_bQueueWait = false;
			m_bQueueLock = false;
			DispatchQueue();
		}

		/// <summary>
		/// Unlike CallQueue, this leaves m_bQueueLock as it is.
		/// </summary>
		public void CallMutiQueue()
		{
			m_iIgnoreTimerCallCnt = 999;	
			m_bQueueWait = false;
			DispatchQueue();
		}

		public void PauseQueue()
		{
			m_bQueuePause = true;
		}

		/// <summary>
		/// Returns the name of the command that will run next, or an empty string when nothing is
		/// queued.
		/// </summary>
		public string GetNextQueueCommand()
		{
			if( m_vQueue.Count > 0 )
				return m_vQueue[0].strName;
			return string.Empty;
		}

		/// <summary>
		/// 명령을 큐에 넣는다. fIgnoreTime이 0이면 실행 후 바로 다음 명령으로 넘어가고, 0보다 크면
		/// CallQueue를 기다리되 그 시간(초)이 지나면(잠기지 않았을 때) 다음으로 넘어간다.
		/// </summary>
		public void AddQueue( string strName, ModelCallbackDelegate fFunc, object oData, float fIgnoreTime )
		{
			QueueCommand oCommand = new QueueCommand();
			oCommand.strName = strName;
			oCommand.fFunc = fFunc;
			oCommand.oData = oData;
			oCommand.fIgnoreTime = fIgnoreTime;
			m_vQueue.Add( oCommand );
			DispatchQueue();
		}

		/// <summary>
		/// 프레임마다 불러서 기다리는 명령의 IgnoreTime을 확인한다.
		/// </summary>
		public void UpdateQueue()
		{
			if( m_bQueueWait && !m_bQueueLock && DateTime.UtcNow.Ticks >= m_llQueueIgnoreTick )
			{
				CustomDebug.Log( "Queue", "IgnoreTime passed" );
				m_bQueueWait = false;
			}
			DispatchQueue();
		}

		private void DispatchQueue()
		{
			if( m_bQueueDispatching )
				return;
			m_bQueueDispatching = true;
			try
			{
				while( !m_bQueueWait && !m_bQueuePause && m_vQueue.Count > 0 )
				{
					QueueCommand oCommand = m_vQueue[0];
					// The command is removed before it runs, so a throwing callback is not retried
					// and the finally block below still frees the guard.
					m_vQueue.RemoveAt( 0 );
					m_iIgnoreTimerCallCnt = 0;
					// The wait is set before the callback runs, so a CallQueue made inside the
					// callback clears it and this loop goes on to the next command.
					if( oCommand.fIgnoreTime > 0 )
					{
						m_bQueueWait = true;
						// Example: an fIgnoreTime of 1.5 gives a deadline 15,000,000 ticks from
						// now.
						m_llQueueIgnoreTick = DateTime.UtcNow.Ticks + (long)( oCommand.fIgnoreTime * TimeSpan.TicksPerSecond );
					}
					if( oCommand.fFunc != null )
						oCommand.fFunc( oCommand.oData );
				}
			}
			finally
			{
				m_bQueueDispatching = false;
			}
		}

		/// <summary>
		/// Copies the game and player IDs out of oMyInfo; a null argument throws
		/// NullReferenceException.
		/// </summary>
		public void SetMyInfo( MyInfo oMyInfo )
		{
			m_oMyInfo = oMyInfo;
			m_strGameID = m_oMyInfo.gs_strGameId;
			m_strMyPlayerID = m_oMyInfo.gs_strPlayerID;
		}

		public MyInfo gs_oMyInfo
		{
			get { return m_oMyInfo; }
		}

		public virtual void SetBaseConnector()
		{
		}

		public void ClearDispatchedFunc()
		{
			m_dicDispatchedFunc.Clear();
		}

		/// <summary>
		/// If the message's runtime type already matches oRecvClass, the message is returned as is.
		/// Otherwise its non-optional fields are written to a memory stream, the stream is rewound,
		/// and a new oRecvClass instance loads them using the byte-order flag; a failed save or
		/// load throws.
		/// </summary>
		protected Telsavex.Quatano.IDarMsg RecvPacketData( Telsavex.Quatano.IDarMsg darmsg, Type oRecvClass, bool bRequarByteOrder )
		{
			Type thisType = darmsg.GetType();
			if (oRecvClass.FullName != thisType.FullName) {

				Telsavex.Quatano.IDarMsg darmsg1 = ( Telsavex.Quatano.IDarMsg )Activator.CreateInstance(oRecvClass);

				BinaryWriter writer = new BinaryWriter(new MemoryStream() { Position = 0 });
				if( false == darmsg.SaveWithoutOptional( writer ) )
				{
					throw new Exception("error");
				}
				writer.BaseStream.Position = 0;

				BinaryReader reader = new BinaryReader(writer.BaseStream);

				if( false == darmsg1.LoadWithoutOptional( reader, bRequarByteOrder ) )
				{
					throw new Exception("Error : Lower Protocol has casted by Upper Protocol");
				}
				writer = null;

				return darmsg1;
			}
			else
			{
				return darmsg;
			}		
		}


	}
} // namespace Model
