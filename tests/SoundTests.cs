using System;
using Xunit;

// The sound buffer wrapper (Sound.cs PlaySoundBuffer/PauseSoundBuffer/IsSoundBufferPlaying,
// PlayerWeapons.cs GetSoundBufferStatus) and the objects' pauses and resumes of their sounds.
public unsafe class SoundTests
{
    static int[] Statuses()
    {
        int[] statuses = new int[Module.soundCount];
        for (int i = 0; i < statuses.Length; i++)
            statuses[i] = Module.IsSoundBufferPlaying(Module.sounds + i);
        return statuses;
    }

    // Job: every other sound the stage's objects hold plays; P pauses them all but those of
    // explosions 4 and 5 and of the enemy explosion shot, which no pause names; P again plays on
    // exactly those that were playing.
    [Fact]
    public void PauseStopsThePlayingSoundsAndResumesOnlyThose()
    {
        int[] before = null, after = null;
        int strays = -1;
        StartTests.Run(StartTests.Play(m =>
        {
            byte* stage = (byte*)Module.stage1;
            if (m == 1)
            {
                for (int i = 0; i < Module.soundCount; i += 2)
                    Module.PlaySoundBuffer(Module.sounds + i, 0u, 0u);
            }
            if (m == 2)
                before = Statuses();
            if (m == 3)
            {
                int[] unpaused = { *(int*)(stage + 0x708 + 23860 + 25480), *(int*)(stage + 0x708 + 23860 + 25484), *(int*)(stage + 0x708 + 49348 + 4000),
                    *(int*)(stage + 0x708 + 49348 + 4004), *(int*)(*(int*)(*(int*)(stage + 0x1882c) + 64) + 264) };
                strays = 0;
                for (int i = 0; i < Module.soundCount; i++)
                    strays += Module.IsSoundBufferPlaying(Module.sounds + i) != 0 && Array.IndexOf(unpaused, (int)(Module.sounds + i)) < 0 ? 1 : 0;
            }
            if (m == 5)
                after = Statuses();
            return new[] { "", "", "P", "", "P", "", null }[m];
        }));
        Assert.True(Array.FindAll(before, status => status != 0).Length > 20);
        Assert.Equal(0, strays);
        Assert.Equal(before, after);
    }

    // A pause keeps whether the buffer was playing, which the resumes read.
    [Fact]
    public void PauseKeepsWhetherTheBufferPlayed()
    {
        IDirectSound8* device;
        Module.DirectSoundCreate8(null, &device, null);
        USOUNDBUFFER* buffer = (USOUNDBUFFER*)Module.calloc(1, (uint)sizeof(USOUNDBUFFER));
        device->CreateSoundBuffer(null, (IDirectSoundBuffer8**)buffer, null);
        Module.PlaySoundBuffer(buffer, 0u, 0u);
        Module.PauseSoundBuffer(buffer);
        Assert.Equal(1, Module.GetSoundBufferStatus(buffer));
        Module.PauseSoundBuffer(buffer);
        Assert.Equal(0, Module.GetSoundBufferStatus(buffer));
    }

    // A looping weapon sound (laser 1's, as its shot plays it) comes back looping after the
    // enemy weapons' stop and resume; a one-shot (normal shot 2's) comes back once.
    [Fact]
    public void ResumedSoundsKeepTheirLooping()
    {
        EnemyTests.InStage(() =>
        {
            int* slots = (int*)*(int*)((byte*)Module.stage1 + 0x1882c);
            USOUNDBUFFER* laser = *(USOUNDBUFFER**)(slots[3] + 304), shot = *(USOUNDBUFFER**)(slots[1] + 348);
            Module.PlaySoundBuffer(laser, 0u, 1u);
            Module.PlaySoundBuffer(shot, 0u, 0u);
            Module.StopWepons((E_WEPONS*)slots);
            Assert.Equal(new[] { 0, 0 }, new[] { Module.IsSoundBufferPlaying(laser), Module.IsSoundBufferPlaying(shot) });
            Module.ResumeWepons((E_WEPONS*)slots);
            uint laserStatus, shotStatus;
            (*(IDirectSoundBuffer8**)laser)->GetStatus(&laserStatus);
            (*(IDirectSoundBuffer8**)shot)->GetStatus(&shotStatus);
            Assert.Equal(new[] { 5u, 1u }, new[] { laserStatus, shotStatus });
        });
    }
}
