// Particle 2's emitter, particle 5's emitter and release, and the column of water's release and
// rise.
internal unsafe partial class Module
{
    /// <summary>
    /// The emitter step of PARTICLE_2, run on every charging frame. The counter at +20 counts up to
    /// the wait at +12; each time it gets there one particle starts in the first free record of
    /// the buffer at +8 and lives for the maxWait at +16 steps. Every live record ages by one step.
    /// </summary>
    public static unsafe void Particle2_Emit(int particle, float p_min, float p_max, int p_mode)
    {
        byte* self = (byte*)particle;
        byte* buffer = (byte*)*((int*)(self + 8));
        uint count = *((ushort*)(self + 4));
        // A 92-byte record keeps its life at +0, a value picked between p_min and p_max at +4 and
        // the mode at +8.
        for (int i = 0; (i < count); i = (i + 1)) {
            byte* record = (buffer + (i * 92));
            if ((*((int*)record)) != 0) {
                *((int*)record) = ((*((int*)record)) - 1);
            }
        }
        *((int*)(self + 20)) = ((*((int*)(self + 20))) + 1);
        if ((*((int*)(self + 20))) < (*((int*)(self + 12)))) {
            return;
        }
        *((int*)(self + 20)) = 0;
        for (int i = 0; (i < count); i = (i + 1)) {
            byte* record = (buffer + (i * 92));
            if ((*((int*)record)) == 0) {
                *((int*)record) = *((int*)(self + 16));
                *((float*)(record + 4)) = (p_min + ((p_max - p_min) * ((rand() % 100) * 0.01f)));
                *((int*)(record + 8)) = p_mode;
                break;
            }
        }
    }

    /// <summary>
    /// PARTICLE_5 keeps its records inline, so only the square at 0 is released, as in
    /// Particle1_Release and Particle2_Release. The pointer is cleared, so a repeated call skips it.
    /// </summary>
    public static unsafe void Particle5_Release(PARTICLE_5* self)
    {
        if ((((uint)(*((int*)self))) != 0)) {
            UCSQUARE1* square = ((UCSQUARE1*)(*((int*)self)));
            if ((square != null)) {
                DeleteSquare(square, 1);
            }
            *((int*)self) = 0;
        }
    }

    /// <summary>
    /// Puts the emitter at 32 to the height at 15252, which Particle5_Rotate raises and lowers.
    /// </summary>
    public static unsafe void Particle5_SetEmitterHeight(PARTICLE_5* self)
    {
        *((float*)(((byte*)self) + 36)) = *((float*)(((byte*)self) + 15252));
    }

    /// <summary>
    /// Emits at most one particle per call at the emitter position at 32, moving along the angle at
    /// 15248 (degrees) with the speed at 15256, with life 80 as in Particle5_EmitMain.
    /// </summary>
    public static unsafe void Particle5_EmitParticle(PARTICLE_5* self)
    {
        float angle = ((*((float*)(((byte*)self) + 15248))) * 3.1415927f / 180f);
        float speed = *((float*)(((byte*)self) + 15256));
        for (int i = 0; (i < 500); i = (i + 1)) {
            byte* particle = (((byte*)self) + (3248 + (i * 24)));
            if ((*(particle + 20)) == 0) {
                *((sbyte*)(particle + 20)) = ((sbyte)(80));
                memcpy(particle, (((byte*)self) + 32), 12);
                *((float*)(particle + 12)) = (cosf(angle) * speed);
                *((float*)(particle + 16)) = (sinf(angle) * speed);
                break;
            }
        }
    }

    /// <summary>
    /// Frees the three buffers that ColumnOfWater_Initialize allocates and clears each pointer, so
    /// a repeated call does nothing.
    /// </summary>
    public static unsafe void ColumnOfWater_Release(COLUMN_OF_WATER* self)
    {
        if (self->Column_of_water_vertex != 0)
        {
            free((void*)self->Column_of_water_vertex);
            self->Column_of_water_vertex = 0;
        }
        if (self->Column_of_water_end != 0)
        {
            free((void*)self->Column_of_water_end);
            self->Column_of_water_end = 0;
        }
        if (self->Column_of_water_normal != 0)
        {
            free((void*)self->Column_of_water_normal);
            self->Column_of_water_normal = 0;
        }
    }

    /// <summary>
    /// Raises each live column by Up_speed until it reaches the height in _Scale, which frees it.
    /// A column keeps, in its 36 bytes of vertex data, its position at 0, its height at 12 and a
    /// live byte at 16.
    /// </summary>
    public static unsafe void ColumnOfWater_Raise(COLUMN_OF_WATER* self)
    {
        for (byte i = 0; i < self->Count; i++)
        {
            byte* column = (byte*)self->Column_of_water_vertex + i * 36;
            if (column[16] != 0)
            {
                *(float*)(column + 12) += self->Up_speed;
                if (*(float*)(column + 12) >= self->_Scale.y)
                {
                    column[16] = 0;
                }
            }
        }
    }
}
