/* Stand-in for the phone's HTC G-sensor driver (HTCSensorSDK.dll): only the calls the program
 * makes. The sensor's readings are the last line of /Windows/gsensor.txt,
 * "tiltX tiltY tiltZ angleX angleY", so appending a line moves the phone; no line reads as zeros. */
#include <stdio.h>
#include <string.h>

#define SENSOR_FILE "/Windows/gsensor.txt"

/* The layout of HTCSensor.HTCSensorData. */
typedef struct
{
    short tiltX, tiltY, tiltZ, unknown1;
    int angleY, angleX, unknown2;
} SensorData;

void *HTCSensorOpen(unsigned int sensor)
{
    fprintf(stderr, "HTCSensorSDK: HTCSensorOpen sensor=%u\n", sensor);
    fflush(stderr);
    return (void *)(long)sensor; /* the sensor's id is its handle */
}

void HTCSensorClose(void *handle)
{
    fprintf(stderr, "HTCSensorSDK: HTCSensorClose\n");
    fflush(stderr);
}

unsigned int HTCSensorGetDataOutput(void *handle, SensorData *data)
{
    char line[256], last[256] = "";
    int tiltX = 0, tiltY = 0, tiltZ = 0, angleX = 0, angleY = 0;
    FILE *file = fopen(SENSOR_FILE, "r");
    memset(data, 0, sizeof *data);
    if (file)
    {
        while (fgets(line, sizeof line, file))
            if (strspn(line, " \t\r\n") < strlen(line))
                strcpy(last, line);
        fclose(file);
    }
    sscanf(last, "%d %d %d %d %d", &tiltX, &tiltY, &tiltZ, &angleX, &angleY);
    data->tiltX = (short)tiltX;
    data->tiltY = (short)tiltY;
    data->tiltZ = (short)tiltZ;
    data->angleX = angleX;
    data->angleY = angleY;
    return 1;
}
