#!/bin/sh
# Lays out the stand-in phone on this machine (run as root): the /Windows folder with the window
# list, the G-sensor readings and stand-ins for the phone's programs; the Sense shell stand-in
# (a copy of sleep running as /Windows/manila.exe), whose pid is printed so it can be stopped;
# and the phone's registry values in Mono's registry.
set -e
mkdir -p /Windows
echo AUDIO_MANAGER_ENG > /Windows/windows.txt
touch /Windows/gsensor.txt
for program in AudioBooster.exe AccelerometerCalibrator.exe HTC_AudioManager_eng.lnk IExplore.exe; do
    printf '#!/bin/sh\necho "%s: started $*" >&2\n' "$program" > "/Windows/$program"
    chmod +x "/Windows/$program"
done

registry=/etc/mono/registry/LocalMachine
mkdir -p "$registry/system/state" "$registry/software/microsoft/today/items/htc sense"
printf '<values>\n<value name="Lock" type="int">0</value>\n</values>\n' > "$registry/system/state/values.xml"
printf '<values>\n<value name="Enabled" type="int">1</value>\n</values>\n' > "$registry/software/microsoft/today/items/htc sense/values.xml"

cp /bin/sleep /Windows/manila.exe
/Windows/manila.exe infinity > /dev/null 2>&1 &
echo $!
