#!/usr/bin/python3
# Stand-in for an RTSP IP camera, for tests and tries: serves a moving test picture as Motion-JPEG
# over RTSP on loopback only, through GStreamer's RTSP server (Debian: gir1.2-gst-rtsp-server-1.0,
# python3-gi, gstreamer1.0-plugins-good).
#   /usr/bin/python3 stubs/rtsp_camera.py [port] [WIDTHxHEIGHT]   ->  rtsp://127.0.0.1:<port>/cam
import sys
import gi
gi.require_version("Gst", "1.0")
gi.require_version("GstRtspServer", "1.0")
from gi.repository import Gst, GstRtspServer, GLib

port = sys.argv[1] if len(sys.argv) > 1 else "8554"
w, h = (sys.argv[2] if len(sys.argv) > 2 else "640x360").split("x")
Gst.init(None)
server = GstRtspServer.RTSPServer()
server.set_address("127.0.0.1")
server.set_service(port)
media = GstRtspServer.RTSPMediaFactory()
media.set_launch(f"( videotestsrc pattern=ball is-live=true ! video/x-raw,width={w},height={h},framerate=10/1 "
                 "! videoconvert ! video/x-raw,format=I420 "
                 "! jpegenc ! rtpjpegpay name=pay0 pt=26 )")
media.set_shared(True)
server.get_mount_points().add_factory("/cam", media)
if server.attach(None) == 0:
    sys.exit(f"cannot listen on 127.0.0.1:{port}")
print(f"rtsp://127.0.0.1:{port}/cam", flush=True)
GLib.MainLoop().run()
