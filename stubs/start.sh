#!/bin/bash
# Starts the setting tool against two stand-in units (stubs/UnitStandIn, not the units' firmware).
# Run as root on an X display:  bash stubs/start.sh
# The tool and the units each get a network namespace of this script's own, joined by a veth pair
# with private addresses, so no broadcast leaves this machine's adapters. Both go when the tool exits.
set -euo pipefail
cd "$(dirname "$0")/.."

app=src/ChoyStick2IpSetting/bin/Debug/net48/ChoyStick2IpSetting.exe
units=stubs/UnitStandIn/bin/Debug/net48/UnitStandIn.exe
[ -f "$app" ] || dotnet build src/ChoyStick2IpSetting
[ -f "$units" ] || dotnet build stubs/UnitStandIn

cleanup() {
    [ -z "${units_pid:-}" ] || kill "$units_pid" 2>/dev/null || true
    ip netns del choystick-pc 2>/dev/null || true
    ip netns del choystick-units 2>/dev/null || true
}
trap cleanup EXIT
cleanup

ip netns add choystick-pc
ip netns add choystick-units
ip link add veth-pc netns choystick-pc type veth peer name veth-units netns choystick-units
ip -n choystick-pc addr add 10.231.0.1/24 dev veth-pc
ip -n choystick-units addr add 10.231.0.2/24 dev veth-units
for side in pc units; do
    ip -n "choystick-$side" link set lo up
    ip -n "choystick-$side" link set "veth-$side" up
done

ip netns exec choystick-units mono "$units" admin 11111 \
    02:00:00:00:00:01,10.231.0.10,255.255.255.0,10.231.0.254,0.0.0.0,80 \
    02:00:00:00:00:02,10.231.0.11,255.255.255.0,10.231.0.254,0.0.0.0,8080 &
units_pid=$!

ip netns exec choystick-pc mono "$app"
