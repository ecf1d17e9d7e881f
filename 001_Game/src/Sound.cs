// The sound buffer keeps its IDirectSoundBuffer8* at +0 and, at +24, whether it was playing when fsj
// paused it (egn reads that flag, and the resume code plays it again when set).
internal unsafe partial class Module
{
    public static unsafe void fsb(USOUNDBUFFER* self, uint dwPriority, uint dwFlags)
    {
        (*(IDirectSoundBuffer8**)self)->Play(0, dwPriority, dwFlags);
    }

    public static unsafe void fsb(int self, uint dwPriority, uint dwFlags)
    {
        fsb((USOUNDBUFFER*)self, dwPriority, dwFlags);
    }

    public static unsafe void fsf(USOUNDBUFFER* self, uint dwNewPosition)
    {
        (*(IDirectSoundBuffer8**)self)->SetCurrentPosition(dwNewPosition);
    }

    public static unsafe void fsf(int self, uint dwNewPosition)
    {
        fsf((USOUNDBUFFER*)self, dwNewPosition);
    }

    public static unsafe void fsi(USOUNDBUFFER* self)
    {
        (*(IDirectSoundBuffer8**)self)->Stop();
    }

    public static unsafe void fsi(int self)
    {
        fsi((USOUNDBUFFER*)self);
    }

    public static unsafe void fsj(USOUNDBUFFER* self)
    {
        *(int*)((nint)self + 24) = fsl(self);
        (*(IDirectSoundBuffer8**)self)->Stop();
    }

    public static unsafe void fsj(int self)
    {
        fsj((USOUNDBUFFER*)self);
    }

    public static unsafe int fsl(USOUNDBUFFER* self)
    {
        uint status;
        (*(IDirectSoundBuffer8**)self)->GetStatus(&status);
        // DSBSTATUS_PLAYING is bit 0.
        return (int)(status & 1);
    }
}
