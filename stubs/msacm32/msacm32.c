/* Stand-in for Windows' ACM codec (Msacm32.dll): only the acm* calls that NAudio 1.10's Mp3FileReader makes
   (AcmMp3FrameDecompressor, AcmStream, AcmStreamHeader), written from those callers. MP3 frames are decoded to
   16-bit PCM at the MP3's own rate and channel count with libmpg123. Mono loads it in place of Msacm32.dll
   through the dllmap in NAudio.dll.config. */
#include <stdint.h>
#include <stdlib.h>
#include <mpg123.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_ERROR 1
#define ACMERR_NOTPOSSIBLE 512
#define WAVE_FORMAT_PCM 1
#define WAVE_FORMAT_MPEGLAYER3 0x55
#define ACM_STREAMSIZEF_DESTINATION 1
#define ACM_STREAMCONVERTF_START 0x10
#define ACMSTREAMHEADER_STATUSF_DONE 0x10000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x20000

#pragma pack(push, 2)
typedef struct
{
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct
{
    uint32_t cbStruct, fdwStatus;
    uintptr_t dwUser;
    uint8_t *pbSrc;
    uint32_t cbSrcLength, cbSrcLengthUsed;
    uintptr_t dwSrcUser;
    uint8_t *pbDst;
    uint32_t cbDstLength, cbDstLengthUsed;
    uintptr_t dwDstUser;
} ACMSTREAMHEADER;

typedef struct
{
    mpg123_handle *Decoder;
    WAVEFORMATEX Src, Dst;
} Stream;

/* The PCM format for an MP3 format: same rate and channels, 16 bits. */
int acmFormatSuggest(void *had, WAVEFORMATEX *src, WAVEFORMATEX *dst, uint32_t cbDst, uint32_t flags)
{
    if (src->wFormatTag != WAVE_FORMAT_MPEGLAYER3 || cbDst < 16)
        return ACMERR_NOTPOSSIBLE;
    dst->wFormatTag = WAVE_FORMAT_PCM;
    dst->nChannels = src->nChannels;
    dst->nSamplesPerSec = src->nSamplesPerSec;
    dst->wBitsPerSample = 16;
    dst->nBlockAlign = src->nChannels * 2;
    dst->nAvgBytesPerSec = src->nSamplesPerSec * dst->nBlockAlign;
    if (cbDst >= sizeof(WAVEFORMATEX))
        dst->cbSize = 0;
    return MMSYSERR_NOERROR;
}

int acmStreamOpen(Stream **phas, void *had, WAVEFORMATEX *src, WAVEFORMATEX *dst, void *filter,
    uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    if (src->wFormatTag != WAVE_FORMAT_MPEGLAYER3 || dst->wFormatTag != WAVE_FORMAT_PCM || dst->wBitsPerSample != 16
        || dst->nChannels != src->nChannels || dst->nSamplesPerSec != src->nSamplesPerSec)
        return ACMERR_NOTPOSSIBLE;
    mpg123_init();
    mpg123_handle *decoder = mpg123_new(NULL, NULL);
    if (decoder == NULL)
        return MMSYSERR_ERROR;
    mpg123_param(decoder, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
    mpg123_format_none(decoder);
    mpg123_format(decoder, src->nSamplesPerSec, src->nChannels == 1 ? MPG123_MONO : MPG123_STEREO, MPG123_ENC_SIGNED_16);
    Stream *s = calloc(1, sizeof(Stream));
    s->Decoder = decoder;
    s->Src = *src;
    s->Dst = *dst;
    *phas = s;
    return MMSYSERR_NOERROR;
}

/* Buffer sizes from the average byte rates, with two MP3 frames (1152 samples each) to spare. */
int acmStreamSize(Stream *s, uint32_t cbInput, uint32_t *pdwOutputBytes, uint32_t flags)
{
    uint64_t src = s->Src.nAvgBytesPerSec ? s->Src.nAvgBytesPerSec : 1, dst = s->Dst.nAvgBytesPerSec;
    if (flags & ACM_STREAMSIZEF_DESTINATION)
        *pdwOutputBytes = (uint32_t)(cbInput * src / dst);
    else
        *pdwOutputBytes = (uint32_t)((cbInput * dst / src + 2 * 1152 * s->Dst.nBlockAlign) / s->Dst.nBlockAlign * s->Dst.nBlockAlign);
    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    h->fdwStatus = ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    h->fdwStatus &= ~(ACMSTREAMHEADER_STATUSF_PREPARED | ACMSTREAMHEADER_STATUSF_DONE);
    return MMSYSERR_NOERROR;
}

/* Feeds the whole source buffer to the decoder and writes what PCM it gives (up to cbDstLength; the rest
   waits in the decoder for the next call). START (first call, or after a reposition) begins a new stream. */
int acmStreamConvert(Stream *s, ACMSTREAMHEADER *h, uint32_t flags)
{
    if ((flags & ACM_STREAMCONVERTF_START) && mpg123_open_feed(s->Decoder) != MPG123_OK)
        return MMSYSERR_ERROR;
    if (mpg123_feed(s->Decoder, h->pbSrc, h->cbSrcLength) != MPG123_OK)
        return MMSYSERR_ERROR;
    size_t total = 0, done;
    int result;
    do
    {
        result = mpg123_read(s->Decoder, h->pbDst + total, h->cbDstLength - total, &done);
        total += done;
    } while ((result == MPG123_OK || result == MPG123_NEW_FORMAT) && total < h->cbDstLength);
    if (result != MPG123_OK && result != MPG123_NEW_FORMAT && result != MPG123_NEED_MORE)
        return MMSYSERR_ERROR;
    h->cbSrcLengthUsed = h->cbSrcLength;
    h->cbDstLengthUsed = (uint32_t)total;
    h->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}

int acmStreamClose(Stream *s, uint32_t flags)
{
    mpg123_delete(s->Decoder);
    free(s);
    return MMSYSERR_NOERROR;
}
