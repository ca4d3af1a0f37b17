using System;

namespace TORTEVIO
{
    /// <summary>
    /// Plays a wave file with the PlaySound flags the alarm sound controller passes: SND_ASYNC
    /// returns at once, SND_LOOP repeats until Stop. The sound is played by the framework's
    /// System.Media.SoundPlayer.
    /// </summary>
    class SoundPlayer
    {
        public readonly int SND_ASYNC = 0x0001;
        public readonly int SND_LOOP = 0x0008;

        private System.Media.SoundPlayer m_player;

        public void Play(string fileName, int flags)
        {
            Stop();
            m_player = new System.Media.SoundPlayer(fileName);
            if ((flags & SND_LOOP) != 0)
                m_player.PlayLooping();
            else if ((flags & SND_ASYNC) != 0)
                m_player.Play();
            else
                m_player.PlaySync();
        }

        public void Stop()
        {
            if (m_player != null)
            {
                m_player.Stop();
                m_player.Dispose();
                m_player = null;
            }
        }
    }
}
