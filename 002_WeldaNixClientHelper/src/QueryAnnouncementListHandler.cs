/*
 * Fetches the announcement list and turns it into client-side Announcement objects. The request
 * carries only a callback number. The response handler converts each protobuf announcement with
 * fromProtobufClass, keeping the server's order, and passes the list with the result, popupTimes
 * and the echoed callback to IClientHelper.OnQueryAnnouncementList.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class QueryAnnouncementListHandler 
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public QueryAnnouncementListHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool QueryAnnouncementList(int callback)
		{
			QueryAnnouncementListReq protobufClass = new QueryAnnouncementListReq();
			protobufClass.callback = callback;
			return transmitter.Send(protobufClass, Protocols.P_GAME_QUERY_ANNOUNCEMENT_LIST_REQ);
		}
		
		public HandlerAction OnQueryAnnouncementList(Message message)
		{
			QueryAnnouncementListRes protobufClass = (QueryAnnouncementListRes)message.Protocol;

			// Created up front so the helper gets an empty list, not null, when the response has
			// no announcements.
			List<WeldaNix.ClientClass.Announcement> announcementlist = new List<WeldaNix.ClientClass.Announcement>();
			
			if (protobufClass.announcement != null)
			{
				foreach (com.weldanix.corgi.protocol.Announcement pbAnnouncement in protobufClass.announcement)
				{
					WeldaNix.ClientClass.Announcement announcement = new WeldaNix.ClientClass.Announcement();
					announcement.fromProtobufClass(pbAnnouncement);
					announcementlist.Add(announcement);
				}
			}
			
			clientHelper.OnQueryAnnouncementList(protobufClass.result, announcementlist, protobufClass.popupTimes, protobufClass.callback);
			return HandlerAction.TERMINAL;
		}
	}
	
}
