/*
 * Callbacks for chair events: a player sitting, leaving or moving, speaking toggled or muted,
 * occupants changing, and a chair opened or closed.
 */
namespace ServiceImpl.Room.Basic.Chair.RoomPattern
{
	public interface IChairObserver
	{
		void onSitChair(long targetPlayerId, int chairId, string permissionKey);
		void onLeaveChair(long targetPlayerId, int chairId, string permissionKey);
		void onMoveChair(int fromChairId, int toChairId);
		// 语音自由开关.
		void onSpeakOnOff(bool speakOnOff);
		void onChairPlayerChange(bool isMasterChanged);

		// 语音禁言.
		void onChairMute(bool isMute, long playerId);
		void onChairOpened(int chairId, bool open);
	}
}
