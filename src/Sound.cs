// The sound buffer keeps its IDirectSoundBuffer8* at +0 and, at +24, whether it was playing when
// PauseSoundBuffer paused it (GetSoundBufferStatus reads that flag, and the resume code plays it
// again when set).
internal unsafe partial class Module
{
    public static unsafe void PlaySoundBuffer(USOUNDBUFFER* self, uint dwPriority, uint dwFlags)
    {
        (*(IDirectSoundBuffer8**)self)->Play(0, dwPriority, dwFlags);
    }

    public static unsafe void PlaySoundBuffer(int self, uint dwPriority, uint dwFlags)
    {
        PlaySoundBuffer((USOUNDBUFFER*)self, dwPriority, dwFlags);
    }

    public static unsafe void SetSoundBufferPosition(USOUNDBUFFER* self, uint dwNewPosition)
    {
        (*(IDirectSoundBuffer8**)self)->SetCurrentPosition(dwNewPosition);
    }

    public static unsafe void SetSoundBufferPosition(int self, uint dwNewPosition)
    {
        SetSoundBufferPosition((USOUNDBUFFER*)self, dwNewPosition);
    }

    public static unsafe void StopSoundBuffer(USOUNDBUFFER* self)
    {
        (*(IDirectSoundBuffer8**)self)->Stop();
    }

    public static unsafe void StopSoundBuffer(int self)
    {
        StopSoundBuffer((USOUNDBUFFER*)self);
    }

    public static unsafe void PauseSoundBuffer(USOUNDBUFFER* self)
    {
        *(int*)((nint)self + 24) = IsSoundBufferPlaying(self);
        (*(IDirectSoundBuffer8**)self)->Stop();
    }

    public static unsafe void PauseSoundBuffer(int self)
    {
        PauseSoundBuffer((USOUNDBUFFER*)self);
    }

    public static unsafe int IsSoundBufferPlaying(USOUNDBUFFER* self)
    {
        uint status;
        (*(IDirectSoundBuffer8**)self)->GetStatus(&status);
        // DSBSTATUS_PLAYING is bit 0.
        return (int)(status & 1);
    }
}
