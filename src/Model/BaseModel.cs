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
		}

		public virtual void Reset()
		{
		}

		public virtual void Destroy()
		{
		}

		public void LockQueue()
		{
		}

		public void UnLockQueue()
		{
		}

		public void ClearQueue()
		{
			m_iIgnoreTimerCallCnt = 0;
		}

		public void CallQueue( string strMsg, bool _bOneQueue = false )
		{
			m_iIgnoreTimerCallCnt++;
		}

		public void CallMutiQueue()
		{
			// Forces the counter to a large value at once instead of counting up one call at a
			// time.
			m_iIgnoreTimerCallCnt = 999;	
		}

		public void PauseQueue()
		{
		}

		public string GetNextQueueCommand()
		{
			return string.Empty;
		}

		/// <summary>
		/// The game and player IDs are copied once at this point, so later changes inside oMyInfo
		/// are not reflected in them.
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
		/// Converts a received message to the requested message type by writing it without optional
		/// fields and reading that stream back into a fresh instance. When the runtime type already
		/// matches by full name, the same object is returned unconverted.
		/// </summary>
		protected Telsavex.Quatano.IDarMsg RecvPacketData( Telsavex.Quatano.IDarMsg darmsg, Type oRecvClass, bool bRequarByteOrder )
		{
			Type thisType = darmsg.GetType();
			if (oRecvClass.FullName != thisType.FullName) {

				// oRecvClass must have a public parameterless constructor and implement IDarMsg,
				// or the cast or creation throws.
				Telsavex.Quatano.IDarMsg darmsg1 = ( Telsavex.Quatano.IDarMsg )Activator.CreateInstance(oRecvClass);

				BinaryWriter writer = new BinaryWriter(new MemoryStream() { Position = 0 });
				if( false == darmsg.SaveWithoutOptional( writer ) )
				{
					throw new Exception("error");
				}
				// The stream is rewound so the reader starts at the first byte just written;
				// without it the load would read from the end.
				writer.BaseStream.Position = 0;

				BinaryReader reader = new BinaryReader(writer.BaseStream);

				if( false == darmsg1.LoadWithoutOptional( reader, bRequarByteOrder ) )
				{
					// A load failure here means the source message could not fill the target
					// layout, so the conversion is abandoned with an exception.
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
