#!/bin/bash
# The network lab for scans: two network namespaces joined by a veth pair, the scanner side and
# the device side, with two RSS device stand-ins on the device side (10.99.0.2 free, with two
# interfaces; 10.99.0.3 in use, with one). Runs the given command on the scanner side and removes
# everything afterwards. Nothing here scans from the machine's own namespace. Needs root.
#   stubs/lab.sh COMMAND [ARGS...]
here=$(cd "$(dirname "$0")" && pwd)
device="$here/RssDevice/bin/Debug/net48/RssDevice.exe"
scan=rsslab-scan
dev=rsslab-dev

cleanup() {
  ip netns pids $dev 2>/dev/null | xargs -r kill 2>/dev/null
  ip netns del $scan 2>/dev/null
  ip netns del $dev 2>/dev/null
}
trap cleanup EXIT
cleanup

set -e
ip netns add $scan
ip netns add $dev
ip link add rsslab0 netns $scan type veth peer name rsslab1 netns $dev
ip -n $scan addr add 10.99.0.1/24 dev rsslab0
ip -n $dev addr add 10.99.0.2/24 dev rsslab1
ip -n $dev addr add 10.99.0.3/24 dev rsslab1
for ns in $scan $dev; do
  ip -n $ns link set lo up
done
ip -n $scan link set rsslab0 up
ip -n $dev link set rsslab1 up

ip netns exec $dev mono "$device" --address 10.99.0.2 --serial 10001 --type 1 --interfaces 2 \
  --channel 180 --bandwidth 10 --rate 6 --power 23 --mac 00:1A:2B:3C:4D:50 --gnss &
ip netns exec $dev mono "$device" --address 10.99.0.3 --serial 10002 --type 2 --interfaces 1 --in-use \
  --channel 172 --bandwidth 20 --rate 12 --power 20 --mac 00:1A:2B:3C:4D:60 &
sleep 2
export RSS_LAB=1
set +e
ip netns exec $scan "$@"
