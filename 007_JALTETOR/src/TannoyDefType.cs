namespace JALTETOR {
  /// <summary>
  /// Kind of announcement a trigger plays; orders triggers that are ready at the same time.
  /// </summary>
  public enum TannoyDefType {
    AnnouncementToAnnouncement,
    AnnouncementToGenAnnouncement,
  }
}
