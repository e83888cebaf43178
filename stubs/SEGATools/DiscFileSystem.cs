// Stand-in for SEGATools' disc file system: it reads no disc image and only holds what its caller
// puts in it. A session works out its audio tracks and its first data track from its tracks.
using System.Collections.Generic;
using ImageReader.ISO9660.DirectoryRecords;

namespace SEGATools.DiscFileSystem
{
    public enum TrackModeType
    {
        AUDIO,
        DATA2352
    }

    public enum DiscImageType
    {
        PSGD,
        /// <summary>
        /// Any other kind of disc image.
        /// </summary>
        OTHER
    }

    public interface IDiscFileSystem
    {
        bool CanBeExportedToGdi { get; }
        bool CanBeExportedToCueSheet { get; }
        bool CanExtractData { get; }
        DiscImageType DiscType { get; }
        DirectoryRecord MainBinary { get; }
        List<IDiscSession> Sessions { get; }
    }

    public interface IDiscSession
    {
        string Name { get; }
        IDiscFileSystem Disc { get; }
        List<IDiscTrack> Tracks { get; }
        List<IDiscTrack> AudioTracks { get; }
        IDiscTrack FirstDataTrack { get; }
    }

    public interface IDiscTrack
    {
        string Name { get; }
        IDiscSession Session { get; }
        TrackModeType TrackData { get; }
    }

    public class DiscImage : IDiscFileSystem
    {
        public bool CanBeExportedToGdi { get; set; }
        public bool CanBeExportedToCueSheet { get; set; }
        public bool CanExtractData { get; set; }
        public DiscImageType DiscType { get; set; }
        public DirectoryRecord MainBinary { get; set; }
        public List<IDiscSession> Sessions { get; set; } = new List<IDiscSession>();
    }

    public class DiscSession : IDiscSession
    {
        public string Name { get; set; }
        public IDiscFileSystem Disc { get; set; }
        public List<IDiscTrack> Tracks { get; set; } = new List<IDiscTrack>();

        public List<IDiscTrack> AudioTracks
        {
            get { return Tracks.FindAll(Track => Track.TrackData == TrackModeType.AUDIO); }
        }

        /// <summary>
        /// The first track that is not audio, or null.
        /// </summary>
        public IDiscTrack FirstDataTrack
        {
            get { return Tracks.Find(Track => Track.TrackData != TrackModeType.AUDIO); }
        }
    }

    public class DiscTrack : IDiscTrack
    {
        public string Name { get; set; }
        public IDiscSession Session { get; set; }
        public TrackModeType TrackData { get; set; }
    }
}
